/*
 * Declares an empty AudioOpter class with only a parameterless constructor.
 */
using EvvoZa.alivideo;
using DalbedexUtility;
using NAudio.Wave;

namespace EvreDor
{
    public class AudioOpter
    {
        public AudioOpter(){ }
        
    }

}
