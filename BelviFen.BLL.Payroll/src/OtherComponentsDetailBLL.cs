/*
 * Detail rows of OtherComponents are stored through an OtherComponentsDetailDAL.
 * Delete(OtherComponentsDetail) checks that the row exists and returns an ErrorCode, while
 * Delete(int) runs raw SQL with no check and no result. Both GetComponentsDetails overloads fetch
 * the component and pay record eagerly. One filters by component id; the other filters by time
 * period, optionally narrowed to one employee pin.
 */
using System.Collections;
using System.Collections.Generic;
using BelviFen.DAL.Payroll;
using BelviFen.Entities.Payroll;
using BelviFen.Global.Core;

namespace BelviFen.BLL.Payroll
{
    public class OtherComponentsDetailBLL
    {
        private OtherComponentsDetailDAL dal;

        public OtherComponentsDetailBLL()
        {
            this.dal = new OtherComponentsDetailDAL();
        }
        public OtherComponentsDetail GetEntity(int id)
        {
            return this.dal.GetEntity(id);
        }
        public bool BatchAddEntity(List<OtherComponentsDetail> datas)
        {
            // A null or empty list returns false before the DAL is called.
            if (datas == null || datas.Count == 0)
            {
                return false;
            }
            try
            {
                // The list constructor copies the details into a List<object> because the DAL's
                // batch insert takes untyped objects.
                List<object> list = new List<object>(datas);
                return this.dal.BatchAddEntity(list);
            }
            catch
            {
                return false;
            }
        }

        public ErrorCode Delete(OtherComponentsDetail obj)
        {
            if (this.GetEntity(obj.Id) == null)
            {
                return ErrorCode.DataNotExist;
            }
            if (!this.dal.Delete(obj))
            {
                return ErrorCode.SAVEFAILED;
            }
            return ErrorCode.SAVESUCCEED;
        }
        public void Delete(int id)
        {
            Hashtable p = new Hashtable();
            p.Add("id", id);
            // An unknown id deletes nothing, and the caller is not told.
            this.dal.CreateSQLQuery("delete from pay_OtherComponentsDetail where id =:id", p);
        }

        public List<OtherComponentsDetail> GetAll()
        {
            return this.dal.FindAll().ToListExt();
        }

        public List<OtherComponentsDetail> GetComponentsDetails(int componentId)
        {
            // Details without a component are excluded by the is-not-null test before the id
            // comparison.
            string hql = "from OtherComponentsDetail a left join fetch a.Component left join fetch a.PayRecord where a.Component is not null and a.Component.Id=:componentId";
            Hashtable p = new Hashtable();
            p.Add("componentId", componentId);
            return this.dal.GetEntities(hql, p).ToListExt();
        }
        public List<OtherComponentsDetail> GetComponentsDetails(string TimePeriod, string ePin = null)
        {
            string hql = "from OtherComponentsDetail a left join fetch a.Component left join fetch a.PayRecord where a.TimePeriod=:TimePeriod ";
            Hashtable p = new Hashtable();
            p.Add("TimePeriod", TimePeriod);
            // A null or whitespace ePin skips this filter. Otherwise only details tied to a pay
            // record with that ePin are kept, so details without a pay record drop out.
            if (!string.IsNullOrWhiteSpace(ePin))
            {
                hql += " and a.PayRecord is not null and a.PayRecord.ePin=:ePin ";
                p.Add("ePin", ePin);
            }
            return this.dal.GetEntities(hql, p).ToListExt();
        }

    }
}
