// Stand-in for the licence server, which cannot be had here: it refuses every request.
namespace Services.Stubs
{
    /// <summary>
    /// The licence server's answer to a licence request.
    /// </summary>
    public class LicenceResponse
    {
        public LicenceResponse(bool isGranted, string reason)
        {
            IsGranted = isGranted;
            Reason = reason;
        }

        public bool IsGranted { get; }

        public string Reason { get; }
    }

    public static class LicenceServer
    {
        public static LicenceResponse RequestLicence(string product, string user)
        {
            return new LicenceResponse(false, $"The licence server has no licence of '{product}' for '{user}'.");
        }
    }
}
