/*
 * Holds an IGSSOBJOAN together with its name and area name.
 */
namespace IGSSdefines
{
    public class userDiagramCandidate
    {
        public IGSSOBJOAN oan;
        public string name;
        public string areaName;
    }
}
