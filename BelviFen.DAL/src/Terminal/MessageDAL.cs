/*
 * Data access for Message, relying entirely on the inherited BaseDAL<Message> operations.
 */
using BelviFen.DAL.Base;
using BelviFen.Entities.Terminals;

namespace BelviFen.DAL.Terminal
{
    public class MessageDAL : BaseDAL<Message>
    {

    }
}
