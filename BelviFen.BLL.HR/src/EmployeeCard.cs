namespace BelviFen.BLL.HR
{
    /// <summary>
    /// The employee a card number belongs to (EmployeeBLL.GetCardNumberDict).
    /// </summary>
    public class EmployeeCard
    {
        public string PIN { get; set; }
    }
}
