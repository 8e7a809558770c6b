namespace BelviFen.BLL.WDMS
{
    /// <summary>
    /// The kind of write a push-queue command reports.
    /// </summary>
    public enum EnumCRUD
    {
        Add,
        Update,
        Delete
    }
}
