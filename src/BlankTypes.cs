/*
 * Named blank kinds with explicit numeric codes, so reordering members never changes a stored or
 * exchanged value.
 */
namespace RemoteScanning.Common
{
    public enum BlankTypes
    {
        /// <summary>
        /// Zero is the enum default, so an unassigned field of this type reads as Undefined.
        /// </summary>
        Undefined = 0,
        N1 = 1,
        N2 = 2,
        N2L1 = 21,
        N2L2 = 22,
        R = 3,
        N2Dop = 4,        
        RA = 9,
        V = 7,
        VA = 71,
        A = 72,
        F = 73,
        AP1 = 74,
        AP2 = 75,
        F1204 = 76,
        VK = 77,
        Soch = 100,
        SochR = 101,
        SochZ = 102,
        Sobes = 110,
    }
}
