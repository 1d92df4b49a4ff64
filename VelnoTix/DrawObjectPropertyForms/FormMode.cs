namespace VelnoTix.DrawObjectPropertyForms
{
    /// <summary>Whether a property dialog creates a new object or edits an existing one.</summary>
    public enum FormMode
    {
        New,
        Edit
    }
}
