/*
 * Declares the program's login kinds, access levels and accelerator actions. Each member has an
 * explicit number from zero, so reordering members never changes its value.
 */
namespace lanroVio
{
    public enum TypesOfLogin
    {
        Admin = 0,
        User = 1,
        Serwis = 2
    }

    public enum TypesOfRights
    {
        Full = 0,
        ReadOnly = 1,
        None = 2
    }

    public enum Accelerators
    {
        Unspecified = 0,
        Help = 1,
        Exit = 2,
        Insert = 3,
        Edit = 4,
        Save = 5,
        Cancel = 6,
        Delete = 7,
        Print = 8,
        Refresh = 9,
        Filter = 10,
        Search = 11,
        InsertDict = 12,
        SpecialFunct = 13
    }
}
