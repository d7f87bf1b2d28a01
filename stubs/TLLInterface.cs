// Stand-in for the licensing library: no licence can be had here, so it always refuses.
// MyLicense stays null and IsLicenseValid returns false, whatever it is given.
public class TLLInterface
{
    public class License
    {
        public string Restrictions { get; private set; }
    }

    public License MyLicense { get; private set; }

    public bool IsLicenseValid(ref string path)
    {
        return false;
    }
}
