/*
 * The mode a form is opened in: add, insert, edit or delete an item.
 */
namespace ElmeLix.Common
{
    public enum FormMode
    {
        Add,
        Insert,
        Edit,
        Delete
    }
}
