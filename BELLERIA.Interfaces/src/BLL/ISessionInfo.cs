/*
 * Declares read-only session details: ID, key, description, and the image, layout and temp paths.
 */
using System;

namespace BELLERIA.BLL
{
#nullable enable
    public interface ISessionInfo
    {
        string Description { get; }

        Guid SessionID { get; }

        string PathImage { get; }

        string PathLayouts { get; }

        string PathTemp { get; }

        string SessionKey { get; }
    }
}
