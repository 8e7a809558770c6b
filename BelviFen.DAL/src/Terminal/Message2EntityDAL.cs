/*
 * Data access for Message2Entity, relying entirely on the inherited BaseDAL<Message2Entity>.
 */
using BelviFen.DAL.Base;
using BelviFen.Entities.Terminals;

namespace BelviFen.DAL.Terminal
{
    public class Message2EntityDAL : BaseDAL<Message2Entity>
    {

    }
}
