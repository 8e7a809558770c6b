/*
 * Follows U-disk data into database rows. An SSR_User record is serialized, parsed back by UDisk,
 * converted to an employee and saved. Twelve face records built by SetFaceToDat are then joined
 * into one buffer, parsed, and saved as templates of that employee.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BelviFen.BLL.HR;
using BelviFen.BLL.Terminal;
using BelviFen.DAL.Terminal;
using BelviFen.Entities.Terminals;
using Xunit;

namespace BelviFen.Tests.Terminals
{
    [Collection("Database")]
    public class UDiskTests
    {
        /// <summary>
        /// Returns a fixed-length ASCII field padded with zero bytes; a string longer than size
        /// makes CopyTo throw.
        /// </summary>
        static byte[] Ascii(string s, int size)
        {
            var b = new byte[size];
            Encoding.ASCII.GetBytes(s).CopyTo(b, 0);
            return b;
        }

        [Fact]
        public void UserAndFaceFilesBecomeEmployeesAndTemplates()
        {
            new ZoneDAL().Create(new Zone { zoneName = "UDiskZone" });
            var udisk = new UDisk();
            // Card holds the four bytes of 555u, and the saved employee's card number must read
            // back as "555".
            byte[] record = Raw.RawSerialize(new SSR_User { PIN = 5, Privilege = 0, Name = Ascii("Ud.One", 24), PIN2 = Ascii("UD1", 24), Card = BitConverter.GetBytes(555u), Group = 1 });
            int pin, privilege, group;
            string password, name, timeZones, userCode;
            uint card;
            // The parsed values are copied into a UserInfo, the form that ConvertToEmployee
            // accepts.
            udisk.GetSSRUserInfoFromDat(record, out pin, out privilege, out password, out name, out card, out group, out timeZones, out userCode);
            var users = new List<UserInfo> { new UserInfo { userNo = userCode, Name = name, userPwd = password, cardNo = card, Group = group, privilege = privilege, pin = (ushort)pin } };

            bool limited;
            Assert.True(TerminalData.SaveEmployees(TerminalData.ConvertToEmployee(users), true, out limited));
            var emp = new EmployeeBLL().GetEmployeeByPin("UD1");
            Assert.Equal("One", emp.emp_Name.emp_lastname);
            Assert.Equal("555", emp.emp_cardNumber);

            var faceFile = new List<byte>();
            for (int i = 0; i < 12; i++)
            {
                byte[] face;
                // Face i is 100 bytes all equal to i + 1, Base64-encoded, so each record differs,
                // and the loop yields indices 0 to 11, which the last assertion expects as
                // template_no values.
                udisk.SetFaceToDat(out face, 100, pin, i, 1, 7, 0, 0, Convert.ToBase64String(Enumerable.Repeat((byte)(i + 1), 100).ToArray()));
                faceFile.AddRange(face);
            }
            var faces = TerminalData.getFaceInfoFromBuffer(faceFile.ToArray());
            // The "7" given here matches the 7 passed to SetFaceToDat above.
            Assert.True(TerminalData.SaveBioTemplates(TerminalData.ConvertToBioTemplateFace(faces, "7", emp), false));
            var saved = new BioTemplateBLL().GetEmployeeTemplate(emp.id);
            Assert.Equal(Enumerable.Range(0, 12), saved.Select(t => t.template_no).OrderBy(n => n));
        }
    }
}
