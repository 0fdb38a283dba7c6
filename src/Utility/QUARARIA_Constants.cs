/*
 * Holds integer role ids and one role display name as compile-time constants. The ids are not
 * contiguous, so each must be referenced by its name rather than computed from another.
 */
using System;

namespace CalnoVo.Utility
{
    public static class QUARARIA_Constants
    {

        /// <summary>
        /// Being const, these values are copied into the code that uses them when it compiles, so
        /// changing one needs that code rebuilt.
        /// </summary>
        public const Int32 ROLE_ID_EXPEDITOR = 3;
        public const Int32 ROLE_ID_CRP_MAILROOM = 5;
        public const Int32 ROLE_ID_QUARARIA_ADMINISTRATOR = 6;
        /// <summary>
        /// A display name kept alongside ROLE_ID_QUARARIA_ADMINISTRATOR. Both must change together
        /// if the role is renamed.
        /// </summary>
        public const String ROLE_NAME_QUARARIA_ADMINISTRATOR = "Administrator: QUARARIA";
        public const Int32 ROLE_ID_PBO_SSA_ADMINISTRATOR = 7;
        public const Int32 ROLE_ID_HAND_RECEIPT_HOLDER_ASSIGNEE = 8;
        public const Int32 ROLE_ID_HAND_RECEIPT_HOLDER_DELEGATE = 9;
        public const Int32 ROLE_ID_ASSIGNED_BUYER_MANAGER = 11;
        public const Int32 ROLE_ID_ASSIGNED_BUYER_DELEGATE = 12;
        public const Int32 ROLE_ID_RBD_USER = 14;
        public const Int32 ROLE_ID_EVERYONE = 15;
        public const Int32 ROLE_ID_VALIDATOR = 16;
        public const Int32 ROLE_ID_ITEM_TO_CONTACT_PRE_SELECT = 17;
        public const Int32 ROLE_ID_INVENTORY_MANAGEMENT_ADMINISTRATOR = 18;
    }
}
