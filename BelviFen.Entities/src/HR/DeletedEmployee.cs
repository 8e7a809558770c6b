/*
 * Records an employee pin with a terminal id, keyed by its own id.
 */
namespace BelviFen.Entities.HR
{
    public class DeletedEmployee
    {
        public virtual int id { get; set; }

        /// <summary>
        /// 员工工号
        /// </summary>
        public virtual string emp_pin { get; set; }

        public virtual int terminal_id { get; set; }
    }
}
