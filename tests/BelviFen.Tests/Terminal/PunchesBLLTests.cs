/*
 * Stores five punches on one day, three for one employee and two for another, then checks that
 * GetOddPunchesByDate returns exactly one punch: the last punch of the employee with the odd
 * count.
 */
using System;
using System.Collections.Generic;
using BelviFen.BLL.Terminal;
using BelviFen.Entities.Terminals;
using BelviFen.Tests.Data;
using Xunit;

namespace BelviFen.Tests.Terminals
{
    [Collection("Database")]
    public class PunchesBLLTests
    {
        [Fact]
        public void OddPunchesOfADayAreTheLastOfEmployeesWithAnOddCount()
        {
            var odd = DatabaseFixture.NewEmployee("ODD1");
            var even = DatabaseFixture.NewEmployee("EVEN1");
            var day = new DateTime(2023, 7, 8);
            var bll = new PunchesBLL();
            bll.BatchCreatePunhces(new List<Punches>
            {
                new Punches { employee = odd, punch_time = day.AddHours(8) },
                new Punches { employee = odd, punch_time = day.AddHours(12) },
                new Punches { employee = odd, punch_time = day.AddHours(13) },
                new Punches { employee = even, punch_time = day.AddHours(9) },
                new Punches { employee = even, punch_time = day.AddHours(17) },
            });

            // EVEN1's 9:00 and 17:00 punches pair up, so that employee yields nothing, while
            // ODD1's third punch at 13:00 is left unpaired and is the one expected.
            var result = Assert.Single(bll.GetOddPunchesByDate(day));
            Assert.Equal(odd.id, result.employee.id);
            Assert.Equal(day.AddHours(13), result.punch_time);
        }
    }
}
