/*
 * Data access for Workstate, relying entirely on the inherited BaseDAL<Workstate> operations.
 */
using BelviFen.DAL.Base;
using BelviFen.Entities.Terminals;

namespace BelviFen.DAL.Terminal
{
   public class WorkstateDAL : BaseDAL<Workstate>
   {

   }
}
