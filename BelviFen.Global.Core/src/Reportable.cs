/*
 * An attribute that attaches report metadata to any code element: an alternate name, a length
 * factor, a default-visibility flag, a related field and translation names. AllowMultiple lets one
 * element carry several instances.
 */
using System;

namespace BelviFen.Global.Core
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple =true)]
    public class Reportable : System.Attribute
    {
        /// <summary>
        /// Backing fields for properties that are plain get/set pass-throughs. Unset values stay
        /// null, 0 or false, and nothing is validated.
        /// </summary>
        private string altName;
        private int lenFactor;
        private bool defShow;
        private string relationField;
        private string translationName;
        private string fieldModuleName;  //模块大类名(转译用)

        public string AlternateName
        {
            get { return altName; }
            set { altName = value; }
        }

        public int LenFactor
        {
            get { return lenFactor; }
            set { this.lenFactor = value; }
        }

        public bool DefaultShow
        {
            get { return this.defShow; }
            set { this.defShow = value; }
        }

        public string RelationField
        {
            get { return this.relationField; }
            set { this.relationField = value; }
        }

        public string TranslationName
        {
            get { return this.translationName; }
            set { this.translationName = value; }
        }

        public string FieldModuleName
        {
            set { this.fieldModuleName = value; }
            get { return this.fieldModuleName; }
        }
    }
}
