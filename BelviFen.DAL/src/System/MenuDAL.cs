/*
 * Provides data access for Menu entities through BaseDAL<Menu> alone.
 */
using BelviFen.DAL.Base;
using BelviFen.Entities.System;

namespace BelviFen.DAL.System
{
    public class MenuDAL : BaseDAL<Menu>
    {
        public MenuDAL()
        {
        }
    }
}
