/*
 * Declares two plain enums, one listing port kinds and one listing protocol kinds.
 */
namespace Utils.PTZUtils
{
    public enum PortType
    {
        RS232,
        RS422,
        RS485,
        DV840Port
    }

    public enum ProtocolType
    {
        ProtocolD,
        ProtocolP,
        DV840,
        DVRBang
    }
}
