/*
 * Plain data holders: a request wraps a list of members. Each member has a username, display name,
 * colour, beta-access flag, discriminator and 64-bit id.
 */
using System;
using System.Collections.Generic;

namespace EUPMenu
{
    internal class EUPDiscordRequest
    {
        public List<EUPDiscordMember> members;
    }
    internal class EUPDiscordMember
    {
        public String username { get; set; }
        public String displayName { get; set; }
        public int color { get; set; }
        public bool hasBetaAccess { get; set; }
        public int discriminator { get; set; }
        /// <summary>
        /// The id is a UInt64 because Discord snowflake ids do not fit in an int.
        /// </summary>
        public UInt64 id { get; set; }
    }
}
