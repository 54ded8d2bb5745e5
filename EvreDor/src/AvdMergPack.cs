/*
 * Holds one saved recording's base file name, display duration and time flag.
 */
namespace EvreDor
{
    public class AvdMergPack
    {
        public string Filename = "";
        public string duration="";
        public bool IsTime=true;
    }
}
