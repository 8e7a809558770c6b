#region Using namespace

#endregion

namespace BelviFen.Entities.System
{
    /// <summary>
    /// class Sys_MenuPara
    /// </summary>
    public class Menupara
    {
        /// <summary>
        /// Describes two display fields of a menu, each with a name, a caption and a visibility
        /// flag. Only field1 has a column width.
        /// </summary>
        public Menupara()
        {
        }
        #region public class properties

        /// <summary>
        /// property Menu para ID
        /// </summary>
        public virtual int id { get; set; }

        /// <summary>
        /// property Menu DAL Name
        /// </summary>
        public virtual string menu_dal_name { get; set; }

        /// <summary>
        /// property Menu entity Name
        /// </summary>
        public virtual string menu_entity_name { get; set; }

        /// <summary>
        /// property Field Name1--Caption1
        /// </summary>
        public virtual string field1_name { get; set; }

        /// <summary>
        /// property Field Name2--Caption2
        /// </summary>
        public virtual string field2_name { get; set; }

        /// <summary>
        /// property Field Caption1--Caption1
        /// </summary>
        public virtual string field1_caption { get; set; }

        /// <summary>
        /// property Field Caption2--Caption2
        /// </summary>
        public virtual string field2_caption { get; set; }

        /// <summary>
        /// property Field Visible1
        /// </summary>
        public virtual bool field1_visible { get; set; }

        /// <summary>
        /// property Field Visible2
        /// </summary>
        public virtual bool field2_visible { get; set; }

        /// <summary>
        /// property Field1 Column Width
        /// </summary>
        public virtual int field1_columnwidth { get; set; }
        #endregion
        #region 
        /// <summary>
        ///  Navigation PropertiesMenu
        /// </summary>
        public virtual Menu menu
        {
            // The owning menu, whose menuparaList holds the other side.
            get;
            set;
        }
        #endregion
    }
}
