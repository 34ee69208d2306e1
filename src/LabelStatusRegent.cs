/*
 * Declares LabelStatusRegent, a LabelRegent subclass with only an empty constructor.
 */
namespace Dorvitec.Windows
{
    class LabelStatusRegent : LabelRegent
    {
        public LabelStatusRegent()
        {
        }
    }
}
