using System;

namespace PELDEBEX.ServerCluster.Common
{
    /// <summary>
    /// The arguments of a file upload.
    /// </summary>
    [Serializable]
    public class FileUploadArgs
    {
    }
}
