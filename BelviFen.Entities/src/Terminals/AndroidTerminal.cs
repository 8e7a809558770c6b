/*
 * Plain property bag for a terminal's numeric serial, network endpoint, zone, authorization and
 * connection flags. It holds both an int policy and a string Policy, two separate members whose
 * names differ only by case; nothing here computes or checks values.
 */
namespace BelviFen.Entities.Terminals
{
    public class AndroidTerminal
    {
        /// <summary>
        /// 序列号
        /// </summary>
        public long SN { get; set; }

        public string IP { get; set; }

        public int Port { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public bool Replicated { get; set; }

        public bool Authorized { get; set; }

        public int policy { get; set; }

        /// <summary>
        /// 是否已连接
        /// </summary>
        public bool Connected { get; set; }


        public long  ZoneID { get; set; }

        public string Policy { get; set; }

        public string ZoneName { get; set; }

        public bool visible { get; set; }

    }
}
