/*
 * Chooses how a connection is specified: Properties (separate username and password) or
 * ConnectionString. Each member has a Description label. Numbering starts at 1, so a default value
 * of 0 matches neither option.
 */
using System.ComponentModel;

namespace WelveLio.Common.ApplicationObjects
{
    public enum ConnectionType
    {
        [Description("Username and Password")]
        Properties = 1,
        [Description("Connection String")]
        ConnectionString = 2,
    }
}
