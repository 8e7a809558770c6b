/*
 * Mapped employee record: scalar columns, a name component, department and position references,
 * and lists of zones, bio templates and templates. Equals compares stored values so a change can
 * be detected, using Same so null and empty text count alike. ToString gives the display name.
 */
using System;
using System.Collections.Generic;
using BelviFen.Entities.Terminals;

namespace BelviFen.Entities.HR
{
    /// <summary>
    /// 人员 (hr_employee). Written from its callers: only the members they use.
    /// </summary>
    [Serializable]
    public class Employee
    {
        public virtual int id { get; set; }
        public virtual string emp_pin { get; set; }
        public virtual string emp_pin2 { get; set; }
        /// <summary>
        /// May be null. ToString then falls back to emp_pin, and Equals and SyncQueue treat the
        /// missing name as empty.
        /// </summary>
        public virtual EmployeeName emp_Name { get; set; }
        public virtual string emp_cardNumber { get; set; }
        public virtual string emp_pwd { get; set; }
        public virtual string emp_privilege { get; set; }
        public virtual string emp_group { get; set; }
        public virtual int emp_gender { get; set; }
        public virtual int emp_active { get; set; }
        public virtual int emp_operationmode { get; set; }
        public virtual DateTime? emp_hiredate { get; set; }
        public virtual DateTime? emp_firedate { get; set; }
        public virtual DateTime? emp_birthday { get; set; }
        public virtual string emp_firereason { get; set; }
        public virtual string emp_title { get; set; }
        public virtual string emp_phone { get; set; }
        public virtual string emp_email { get; set; }
        public virtual string emp_address { get; set; }
        public virtual string emp_city { get; set; }
        public virtual string emp_state { get; set; }
        public virtual string emp_country { get; set; }
        public virtual string emp_postal { get; set; }
        public virtual string emp_fax { get; set; }
        public virtual string emp_ssn { get; set; }
        public virtual string emp_reserve1 { get; set; }
        public virtual string emp_reserve2 { get; set; }
        public virtual string emp_emergencyname { get; set; }
        public virtual string emp_emergencyaddress { get; set; }
        public virtual string emp_emergencyphone1 { get; set; }
        public virtual string emp_emergencyphone2 { get; set; }
        public virtual byte[] emp_photo { get; set; }
        /// <summary>
        /// SyncQueue sends this number as the employee's _id in middleware messages, so it must
        /// stay stable once those messages are queued.
        /// </summary>
        public virtual long middleware_id { get; set; }
        /// <summary>Grid check mark only; not stored.</summary>
        public virtual int IsSelect { get; set; }
        public virtual Department department { get; set; }
        public virtual Position position { get; set; }
        public virtual IList<Zone> zoneList { get; set; }
        public virtual IList<BioTemplate> bioTemplateList { get; set; }
        public virtual IList<Template> templateList { get; set; }

        /// <summary>
        /// Shows the full name when a name component exists, else the PIN. A name with both parts
        /// empty can still give null or "".
        /// </summary>
        public override string ToString()
        {
            return emp_Name == null ? emp_pin : emp_Name.Fullname;
        }

        /// <summary>
        /// Same stored values (lists and photo left out, a null text as an empty one, as the edit
        /// form writes it); the edit form uses it to see a change.
        /// </summary>
        public virtual bool Equals(Employee o)
        {
            // A null argument is never equal, even to an employee whose fields are all empty.
            if (o == null) return false;
            // Text compares through Same, so null and "" match. The name goes through static
            // object.Equals, so two null names match and EmployeeName.Equals handles the rest.
            // Department and position compare by id, with null read as 0, so a null department
            // equals one whose id is 0. Photo, IsSelect and the lists are not compared.
            return id == o.id && Same(emp_pin, o.emp_pin) && Same(emp_pin2, o.emp_pin2)
                && Equals(emp_Name, o.emp_Name)
                && Same(emp_cardNumber, o.emp_cardNumber) && Same(emp_pwd, o.emp_pwd) && Same(emp_privilege, o.emp_privilege)
                && Same(emp_group, o.emp_group) && emp_gender == o.emp_gender && emp_active == o.emp_active
                && emp_operationmode == o.emp_operationmode && emp_hiredate == o.emp_hiredate
                && emp_firedate == o.emp_firedate && emp_birthday == o.emp_birthday
                && Same(emp_firereason, o.emp_firereason) && Same(emp_title, o.emp_title) && Same(emp_phone, o.emp_phone)
                && Same(emp_email, o.emp_email) && Same(emp_address, o.emp_address) && Same(emp_city, o.emp_city)
                && Same(emp_state, o.emp_state) && Same(emp_country, o.emp_country) && Same(emp_postal, o.emp_postal)
                && Same(emp_fax, o.emp_fax) && Same(emp_ssn, o.emp_ssn) && Same(emp_reserve1, o.emp_reserve1)
                && Same(emp_reserve2, o.emp_reserve2) && Same(emp_emergencyname, o.emp_emergencyname)
                && Same(emp_emergencyaddress, o.emp_emergencyaddress) && Same(emp_emergencyphone1, o.emp_emergencyphone1)
                && Same(emp_emergencyphone2, o.emp_emergencyphone2) && middleware_id == o.middleware_id
                && (department == null ? 0 : department.id) == (o.department == null ? 0 : o.department.id)
                && (position == null ? 0 : position.id) == (o.position == null ? 0 : o.position.id);
        }

        /// <summary>
        /// Internal so EmployeeName can share the same null-as-empty rule. For example, Same(null,
        /// "") is true and Same("a", "A") is false.
        /// </summary>
        internal static bool Same(string a, string b)
        {
            return (a ?? "") == (b ?? "");
        }
    }
}
