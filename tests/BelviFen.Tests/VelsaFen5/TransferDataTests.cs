/*
 * Builds a PostgreSQL database shaped like a VelsaFen 5 source, fills it with a few rows, and runs
 * TransferData.BeginTransfer on it twice against the database that SessionManager reaches. The
 * transfer reports back only through static callback fields, which are set before the first run.
 * The test checks `finished` right after the call, so it relies on the callbacks having run by the
 * time BeginTransfer returns. The asserts come after the second run, so they check both how values
 * are mapped and that a repeated merge adds no duplicates.
 */
using System;
using System.IO;
using System.Linq;
using BelviFen.DAL.Base;
using BelviFen.Entities.HR;
using BelviFen.Entities.Terminals;
using BelviFen.Tests.Data;
using BelviFen.VelsaFen5DB;
using Npgsql;
using Xunit;

namespace BelviFen.Tests.VelsaFen5
{
    /// <summary>
    /// Merges a VelsaFen 5 database made for the test (its tables, in PostgreSQL) into the live one.
    /// </summary>
    [Collection("Database")]
    public class TransferDataTests
    {
        /// <summary>
        /// Holds no database name; each use appends one.
        /// </summary>
        private const string Server = "Server=127.0.0.1;Port=54329;User Id=postgres;Password=postgres;";
        /// <summary>
        /// The same string serves for filling the source and as the transfer's input.
        /// </summary>
        private const string Source = Server + "Database=velsafen5_src";

        /// <summary>
        /// Opens a new connection for each call, and a string of several statements runs as one
        /// command.
        /// </summary>
        private static void Execute(string connectionString, string sql)
        {
            using (var conn = new NpgsqlConnection(connectionString))
            {
                conn.Open();
                using (var cmd = new NpgsqlCommand(sql, conn)) cmd.ExecuteNonQuery();
            }
        }

        private static void MakeSource()
        {
            // PostgreSQL will not drop the database a session is connected to, so this connects to
            // the maintenance database. Dropping first lets a rerun start from an empty source.
            Execute(Server + "Database=postgres", "drop database if exists velsafen5_src");
            Execute(Server + "Database=postgres", "create database velsafen5_src");
            // Ada belongs to department 2, which is in the source; Ben (department 1) and Cy
            // (department 99) point at departments it lacks. Cy's badge lacks the VF5 prefix, so
            // the prefix filters below leave him out. Shift A has detail rows for days 1 and 2;
            // shift B has one row and starts two days later in the week than A.
            Execute(Source, @"
create table departments (deptid int, deptname text, supdeptid int, defaultschid int);
create table num_run (num_runid int, name text, startdate timestamp, cyle int, units int);
create table num_run_deil (num_runid int, schclassid int, sdays int, edays int);
create table schclass (schclassid int, schname text, starttime timestamp, endtime timestamp, lateminutes int, earlyminutes int);
create table userinfo (userid int, badgenumber text, name text, gender text, ssn text, minzu text, pager text, title text,
  privilege int, birthday timestamp, hiredday timestamp, cardno text, street text, photo bytea, defaultdeptid int);
create table template (userid int, fingerid int, flag int, divisionfp int, template3 bytea, template4 bytea);
create table facetemp (userno text, faceid int, template text, size int);
create table biotemplate (user_pin text, bio_type int, version text, template_no int, template_no_index int, data_format int,
  valid_flag int, template_data text, is_duress int);
create table holidays (holidayname text, starttime timestamp, duration int);
create table leaveclass (leavename text, reportsymbol text);
create table machines (id int, machinealias text, connecttype int, ip text, sn text, machinenumber int, port int, commpassword text, enabled boolean);
create table checkinout (userid int, checktime timestamp, checktype text, verifycode int, workcode int, sn text);
create table tbsmsinfo (smsid int, reference int, smstype int, smsstarttm timestamp, smstmleng int, smscontent text);
create table tbsmsallot (userref int, smsref int);
create table actimezones (timezoneid int, name text);
create table acgroup (groupid int, name text);
create table acunlockcomb (unlockcombid int, name text);
create table useracprivilege (userid int, deviceid int);
insert into departments values (2, 'VF5 Sales', 1, 0);
insert into userinfo (userid, badgenumber, name, gender, hiredday, defaultdeptid) values
  (1, 'VF5001', 'Ada', 'F', '2020-01-02', 2), (2, 'VF5002', 'Ben', 'M', null, 1);
insert into machines values (1, 'VF5 Door', 1, '127.0.0.51', 'VF5SN1', 7, 4370, '', true);
insert into checkinout values (1, '2026-03-02 08:01:00', 'I', 1, 0, 'VF5SN1'), (2, '2026-03-02 17:30:00', 'O', 1, 0, 'VF5SN1');
insert into userinfo (userid, badgenumber, name, gender, defaultdeptid) values (3, 'VFX003', 'Cy', 'M', 99);
insert into schclass values (1, 'VF5 Day', '2026-01-01 09:00', '2026-01-01 17:00', 5, 5);
insert into num_run values (1, 'VF5 A', '2026-03-02', 1, 1), (2, 'VF5 B', '2026-03-04', 1, 1);
insert into num_run_deil values (1, 1, 1, 1), (1, 1, 2, 2), (2, 1, 1, 1);
insert into holidays values ('VF5 H1', '2026-05-01', 1), ('VF5 H2', '2026-05-04', 1);");
        }

        [Fact]
        public void EmployeesDepartmentsTerminalsAndPunchesAreMergedOnce()
        {
            // Loads the seed data only into an empty database, so it is a no-op when another test
            // has already filled it.
            BelviFen.SeedData.LoadIfEmpty(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"));
            MakeSource();
            string error = null;
            bool finished = false;
            // The callbacks are static, so they stay set after the test ends; the progress ones
            // are given empty bodies.
            TransferData.progressBarMaxChanged = max => { };
            TransferData.progressBarIncrement = () => { };
            TransferData.onFinished = () => finished = true;
            TransferData.onErrored = msg => error = msg;
            var factory = SessionManager.GetInstance();

            TransferData.BeginTransfer(Source, DBType.PostgreSQL, factory);
            // Passing `error` as the message puts the transfer's own error text in the failure
            // report.
            Assert.True(error == null, error);
            Assert.True(finished);
            // A second merge of the same source must leave every count below unchanged.
            TransferData.BeginTransfer(Source, DBType.PostgreSQL, factory);
            Assert.True(error == null, error);

            // The prefix filter keeps out employees already in the database and Cy, so only Ada
            // and Ben count.
            var employees = DBHelper.GetEntityAll<Employee>(factory).Where(e => e.emp_pin.StartsWith("VF5")).ToList();
            Assert.Equal(2, employees.Count);
            var ada = employees.Single(e => e.emp_pin == "VF5001");
            Assert.Equal("VF5 Sales", ada.department.dept_name);
            // Source gender 'F' maps to 1.
            Assert.Equal(1, ada.emp_gender);
            // A null hire date maps to a fixed fallback date, not to null.
            Assert.Equal(new DateTime(1970, 1, 1), employees.Single(e => e.emp_pin == "VF5002").emp_hiredate);
            var terminal = DBHelper.GetEntityAll<Terminal>(factory).Single(t => t.terminal_sns == "VF5SN1");
            Assert.Equal("127.0.0.51", terminal.terminal_tcpip);
            var punches = DBHelper.GetEntityAll<Punches>(factory).Where(p => p.employee != null && p.employee.emp_pin.StartsWith("VF5")).ToList();
            Assert.Equal(2, punches.Count);
            // Ben's punch is the one with checktype 'O', which maps to workstate 1.
            Assert.Equal(1, punches.Single(p => p.employee.emp_pin == "VF5002").workstate);
            // A user of a department the source lacks goes to the default department.
            Assert.Equal(employees.Single(e => e.emp_pin == "VF5002").department.id, DBHelper.GetEntityAll<Employee>(factory).Single(e => e.emp_pin == "VFX003").department.id);
            // Each weekly shift keeps its own week; B starts on a Wednesday, so its Monday is the next one.
            var days = DBHelper.GetEntityAll<BelviFen.Entities.Attendance.ShiftDetails>(factory).Where(d => d.shift.shift_name.StartsWith("VF5")).ToList();
            // Each weekly shift yields seven day rows, whether it has two detail rows (A) or one
            // (B).
            Assert.Equal(new[] { 7, 7 }, new[] { "VF5 A", "VF5 B" }.Select(n => days.Count(d => d.shift.shift_name == n)));
            // A's detail rows for days 1 and 2 give two days with a timetable.
            Assert.Equal(2, days.Count(d => d.shift.shift_name == "VF5 A" && d.timetable != null));
            // B starts on a Wednesday; its day-1 row counts from the following Monday, five days
            // after the start.
            Assert.Equal(new DateTime(2026, 3, 9), days.Single(d => d.shift.shift_name == "VF5 B" && d.timetable != null).shift_date);
            // Two holidays with different names get two distinct codes.
            Assert.Equal(2, DBHelper.GetEntityAll<BelviFen.Entities.Attendance.HolidayDetails>(factory).Where(h => h.hor_name.StartsWith("VF5")).Select(h => h.hor_code).Distinct().Count());
        }
    }
}
