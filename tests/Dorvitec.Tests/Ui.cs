/*
 * Helpers that let tests drive WinForms code on the test thread. Answerer uses a WinForms timer
 * that fires every 50 ms. On each tick it finds a modal form with a button matching the chosen
 * answer, records the form's texts and clicks that button. The timer ticks only while the message
 * loop runs, which PumpUntil, Pump, DoubleClick and Show do. Rows reads one table from an XML file
 * in the test base directory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dorvitec.Tests
{
    /// <summary>
    /// Answers the modal message boxes that the code under test shows, as a user would, and keeps their texts.
    /// </summary>
    sealed class Answerer : IDisposable
    {
        private readonly Timer timer = new Timer();
        public readonly List<string> Texts = new List<string>();

        public Answerer(DialogResult answer)
        {
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (!form.Modal) continue;
                    foreach (Control control in form.Controls)
                    {
                        Button button = control as Button;
                        // A button matches by its DialogResult or by text equal to the answer's
                        // name, so DialogResult.OK also matches a button labelled "OK".
                        if (button == null || (button.DialogResult != answer && button.Text != answer.ToString())) continue;
                        Texts.Add(form.Text);
                        // Every string field of the dialog is recorded, so a message held in a
                        // field can be checked; null fields add null entries.
                        foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                            if (field.FieldType == typeof(string)) Texts.Add((string)field.GetValue(form));
                        button.PerformClick();
                        // Returning after one click answers at most one dialog per tick.
                        return;
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    static class Ui
    {
        /// <summary>Lets the message loop run until the condition holds, for at most five seconds.</summary>
        public static void PumpUntil(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            // After five seconds this returns without error, so callers must check the condition
            // themselves.
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>Raises the control's DoubleClick as a double-click of the mouse does.</summary>
        public static void DoubleClick(Control control)
        {
            // OnDoubleClick is protected, hence reflection; the handlers run synchronously, and
            // Pump then lets any form they opened appear.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
            Pump();
        }

        public static Form Show(params Control[] controls)
        {
            Form form = new Form();
            form.Controls.AddRange(controls);
            form.Show();
            Pump();
            return form;
        }

        /// <summary>The rows of one table in the stand-in's data file beside the program.</summary>
        public static DataRow[] Rows(string table)
        {
            DataSet store = new DataSet();
            store.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GenericService.xml"));
            // A table absent from the file yields an empty array instead of throwing.
            return store.Tables.Contains(table) ? store.Tables[table].Select() : new DataRow[0];
        }
    }
}
