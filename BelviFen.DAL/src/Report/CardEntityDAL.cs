/*
 * Reads CardEntity rows whose DataSourceType lies in a range, passing both bounds as named HQL
 * parameters.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BelviFen.DAL.Base;
using BelviFen.Entities.Report;

namespace BelviFen.DAL.Report
{
    public class CardEntityDAL : BaseDAL<CardEntity>
    {

        public List<CardEntity> GetListBySourceType(int start, int end)
        {
            // The lower bound is inclusive and the upper exclusive, so start 0 and end 10 match
            // types 0 through 9.
            string sql = "from CardEntity c where c.DataSourceType>=:start and c.DataSourceType<:end";
            Hashtable ht = new Hashtable();
            ht.Add("start", start);
            ht.Add("end", end);
            return GetEntities(sql, ht).ToListExt();
        }
    }
}
