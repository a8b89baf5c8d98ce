using System;

namespace PRINETOR.Crm.Common.Helpers
{
    internal class BearerToken
    {

        //
        // Summary:
        //     Token needed to sign in to online.
        public string Token { get; set; }

        //
        // Summary:
        //     Username required to sign in to the server.
        public string UserName { get; set; }

        //
        // Summary:
        //     When token expires.
        public DateTimeOffset Expires { get; set; }


        //     Server url of the server signed in to.
        public string ServerUrl { get; set; }

    }
}
