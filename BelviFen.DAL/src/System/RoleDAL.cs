/*
 * Provides data access for Role entities through BaseDAL<Role> alone.
 */
using BelviFen.DAL.Base;
using BelviFen.Entities.System;

namespace BelviFen.DAL.System
{
    public class RoleDAL : BaseDAL<Role>
    {
        public RoleDAL()
        {
        }
    }
}
