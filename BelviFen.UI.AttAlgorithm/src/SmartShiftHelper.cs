/*
 * Chooses the timetable for a day and collects the punches that belong to it. Punches must be
 * sorted by time. Any punch at or before last counts as already used and is skipped. The first Get
 * takes a fixed timetable and gathers the punches inside its GetTime2 window. The second Get sorts
 * the candidates and returns the first whose punches cover its whole GetTime span. Failing that,
 * it takes the one with the smallest shortfall. If no candidate has punches, it takes the first
 * sorted timetable with no records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelviFen.Entities.Attendance;
using BelviFen.Entities.Terminals;
namespace BelviFen.UI.AttAlgorithm {
	public static class SmartShiftHelper {
		/// <summary>
		/// Result returned by both Get overloads; Records is never null, and Last holds the time of
		/// the last punch taken.
		/// </summary>
		public class Result {
			public Timetable Timetable { get; set; }

			public List<Punches> Records { get; set; }

			/// <summary>
			/// When no punch is taken, this carries the incoming last value unchanged.
			/// </summary>
			public Nullable<DateTime> Last { get; set; }
		}

		/// <summary>
		/// 智能获取班次-指定班次的情况
		/// </summary>
		/// <param name="tt">符合的班次， 如调度时就是调度班次， 如班次排序时， 则是当前排序中第一个符合条件的班次</param>
		/// <param name="recs">打卡记录(按时间排序)</param>
		/// <param name="date">需计算日期的零点</param>
		/// <param name="last">如该日期计算过</param>
		public static Result Get(Timetable tt, List<Punches> recs, DateTime date, Nullable<DateTime> last) {
			Result ret = new Result {
				Timetable = tt,
				Records = new List<Punches>(0),
				Last = last
			};

			if (tt != null) {
				List<Punches> records = new List<Punches>();

				DateTime start;
				DateTime end;
				tt.GetTime2(date, out start, out end);

				foreach (Punches p in recs) {
					// Punches already used by an earlier day or shift are skipped.
					if (last.HasValue && p.punch_time <= last.Value) {
						continue;
					}
					if (p.punch_time >= start && p.punch_time <= end) {
						records.Add(p);
					}
					else if (p.punch_time > end) {
						// Relies on the punches being in time order: once one falls after the
						// window, none later can fall inside it.
						break;
					}
				}

				// With no matching punch, Records stays an empty list and Last keeps the incoming
				// value.
				if (records.Any()) {
					ret.Records = records;
					ret.Last = records.Last().punch_time;
				}
			}

			return ret;
		}

		/// <summary>
		/// 智能获取班次
		/// 
		/// 基本原则：
		/// 如果已经选择了班次，那么以当前选择的班次为主
		/// 一条记录可以计算到多个班次的情况
		/// 优先以设定时间计算得到的时间最长的班次为基础
		/// 如上述情况还有不同
		/// ~以PUNCH点最接近考勤起算点时间为主
		/// ~以班次上班时间的先后作为依据
		/// </summary>
		/// <param name="timetables">需计算的班次列表</param>
		/// <param name="recs">打卡记录(按时间排序)</param>
		/// <param name="date">需计算日期的零点</param>
		/// <param name="last">如该日期计算过</param>
		public static Result Get(Dictionary<int, Timetable> timetables, List<Punches> recs, DateTime date, Nullable<DateTime> last) {
			// Timetable stays null only if the dictionary is empty.
			Result ret = new Result {
				Records = new List<Punches>(0)
			};

			// 符合条件的班次,以及该班次符合的打卡记录
			Dictionary<Timetable, List<Punches>> dict_recs = new Dictionary<Timetable, List<Punches>>(timetables.Count);

			// 记录不完整的班次以及班次计算得到的时间长度
			Dictionary<Timetable, TimeSpan> dict_dur = new Dictionary<Timetable, TimeSpan>(timetables.Count);

			List<Timetable> tables = timetables.Values.ToList();
			// Longest timetables come first, so the full-coverage check below returns the longest
			// timetable that qualifies.
			Sort(tables, date);

			foreach (Timetable tt in tables) {
				List<Punches> records = new List<Punches>();

				DateTime start;
				DateTime end;
				tt.GetTime2(date, out start, out end);

				DateTime startFull;
				DateTime endFull;
				tt.GetTime(date, out startFull, out endFull);


				foreach (Punches p in recs) {
					if (last.HasValue && p.punch_time <= last.Value) {
						continue;
					}
					if (p.punch_time >= start && p.punch_time <= end) {
						records.Add(p);
					}
					else if (p.punch_time > end) {
						break;
					}
				}

				if (records.Any()) {
					// Returns at once when the first punch is at or before the full start and the
					// last punch is at or after the full end.
					if (records.First().punch_time <= startFull && records.Last().punch_time >= endFull) {
						ret.Timetable = tt;
						ret.Records = records;
						ret.Last = records.Last().punch_time;
						return ret;
					}
					else {
						dict_recs.Add(tt, records);

						// The duration is zero or negative: it is the sum of the time missed at
						// the start and at the end. For a full span of 08:00–17:00 with punches at
						// 08:10 and 16:50, the result is −10 + −10 = −20 minutes.
						TimeSpan duration = TimeSpan.Zero;

						if (startFull < records.First().punch_time) {
							duration = startFull - records.First().punch_time;
						}

						if (records.Last().punch_time < endFull) {
							duration += records.Last().punch_time - endFull;
						}

						dict_dur.Add(tt, duration);
					}
				}
			}

			Timetable maxTime = null;

			// 没有符合条件的班次
			// 得到计算时间最长的班次
			foreach (Timetable tt in tables) {
				if (dict_dur.ContainsKey(tt)) {
					// The largest value is the smallest shortfall. The strict > keeps the earlier
					// timetable in sort order when values tie.
					if (maxTime == null || dict_dur[tt] > dict_dur[maxTime]) {
						maxTime = tt;
					}
				}
			}

			// 如果有符合条件的班次
			if (maxTime != null) {
				ret.Timetable = maxTime;
				ret.Records = dict_recs[maxTime];
				ret.Last = ret.Records.Last().punch_time;
			}
			else {
				// 没有，一个也没有
				ret.Timetable = tables.FirstOrDefault();
				ret.Last = last;
			}
			return ret;
		}


		/// <summary>
		/// 班次排序
		/// </summary>
		/// <param name="timetables">班次列表</param>
		/// <param name="date">计算日期</param>
		public static void Sort(List<Timetable> timetables, DateTime date) {
			// A null list is left alone.
			if (timetables == null)
				return;

			// Sorts in place, longest GetTime span first; ties go to the earlier start. A 9-hour
			// timetable sorts before an 8-hour one. Two 8-hour timetables starting at 07:00 and
			// 08:00 keep that order.
			timetables.Sort((a, b) => {
				DateTime aStart;
				DateTime aEnd;
				a.GetTime(date, out aStart, out aEnd);

				DateTime bStart;
				DateTime bEnd;
				b.GetTime(date, out bStart, out bEnd);

				TimeSpan att = aEnd - aStart;
				TimeSpan btt = bEnd - bStart;

				if (att < btt)
					return 1;
				if (btt < att)
					return -1;

				if (aStart < bStart)
					return -1;
				if (bStart < aStart)
					return 1;

				return 0;
			});
		}
	}
}
