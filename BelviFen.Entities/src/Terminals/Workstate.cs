/*
 * Work state entity with an id, a numeric code and an alias.
 */
namespace BelviFen.Entities.Terminals
{
    public class Workstate
    {
        public virtual int id { get; set; }
        public virtual int ws_code { get; set; }
        public virtual string ws_alias { get; set; }
    }
}
