/*
 * Data access for Workcode, relying entirely on the inherited BaseDAL<Workcode> operations.
 */
using BelviFen.DAL.Base;
using BelviFen.Entities.Terminals;

namespace BelviFen.DAL.Terminal
{
    public class WorkcodeDAL:BaseDAL<Workcode>
    {

    }
}
