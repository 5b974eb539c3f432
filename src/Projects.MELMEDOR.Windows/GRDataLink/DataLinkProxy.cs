/*
 * Holds the shared IDataLink and IPesagensUploader instances, which stay null until some caller
 * assigns them.
 */
using Domain.interfaces;

namespace GRDataLink
{
    public static class DataLinkProxy
    {
        public static IDataLink DataLink { get; set; }
        public static IPesagensUploader PesagensUploader { get; set; }
    }
}
