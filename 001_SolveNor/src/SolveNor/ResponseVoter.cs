
/*
 * Plain data record of three integer fields and one string, without behavior.
 */
namespace SolveNor
{
    class ResponseVoter
    {
        public int RosterID;
        public int VoterID;
        public int KeypadID;
        public string Code;
    }
}
