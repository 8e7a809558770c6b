/*
 * Runs the punch data access over one employee's day: three punches are stored, two on 4 March and
 * one the next morning. They are then read by range, checked for existence at an exact time, split
 * into new and stored, and reduced to the day's last punch.
 */
using System;
using System.Collections.Generic;
using BelviFen.DAL.Terminal;
using BelviFen.Entities.Terminals;
using Xunit;

namespace BelviFen.Tests.Data
{
    [Collection("Database")]
    public class PunchesDALTests
    {
        [Fact]
        public void PunchesOfADayRoundTrip()
        {
            var dal = new PunchesDAL();
            var emp = DatabaseFixture.NewEmployee("P1");
            var ter = new Terminal { terminal_name = "T1", terminal_sns = "SN1" };
            new TerminalDAL().Create(ter);
            DateTime day = new DateTime(2024, 3, 4);
            var p1 = new Punches { employee = emp, terminal = ter, punch_time = day.AddHours(8), operators = "op" };
            var p2 = new Punches { employee = emp, terminal = ter, punch_time = day.AddHours(17) };
            var p3 = new Punches { employee = emp, terminal = ter, punch_time = day.AddDays(1).AddHours(8) };
            foreach (var p in new[] { p1, p2, p3 }) dal.Create(p);
            string ids = emp.id.ToString();

            // The next day's 08:00 punch lies after the day+1 midnight end and is left out; the
            // two results come back in time order, p1 then p2.
            var list = dal.GetPunches(day, day.AddDays(1), ids);
            Assert.Equal(new[] { p1.id, p2.id }, list.ConvertAll(p => p.id));
            Assert.Equal("P1", list[0].employee.emp_pin);
            Assert.Equal("op", list[0].operators);

            Assert.True(dal.IsPunchesExist(emp.id, p2.punch_time));
            // Existence needs the exact time: one second later is not found.
            Assert.False(dal.IsPunchesExist(emp.id, p2.punch_time.AddSeconds(1)));

            var fresh = new Punches { employee = emp, punch_time = day.AddHours(12) };
            List<Punches> exist;
            // Returns the punches not yet stored and puts the stored ones in exist; fresh at 12:00
            // was never created.
            var notExist = dal.CheckPunches(new List<Punches> { p1, fresh }, out exist);
            Assert.Equal(new[] { fresh }, notExist);
            Assert.Single(exist);
            Assert.Equal(p1.punch_time, exist[0].punch_time);

            // The last punch of 4 March is p2 at 17:00.
            var last = dal.GetLastPunchesADay(day, ids);
            Assert.Single(last);
            Assert.Equal(p2.id, last[0].id);
            Assert.Equal(emp.id, last[0].employee.id);
            Assert.Equal(p2.punch_time, last[0].punch_time);

            Assert.Equal(2, dal.GetAllPunchesADay(day, ids).Count);
            Assert.Empty(dal.GetPunches(day, day.AddDays(1), "x"));
            Assert.Empty(dal.GetLastPunchesADay(day, "x"));
        }
    }
}
