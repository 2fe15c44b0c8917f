namespace Talrovel.Messages.Services.Solutions
{
    /// <summary>
    /// Dies ist die globale SolutionFactory (so etwas wie ein globale ID_List).
    /// </summary>
    public class GlobalSolutionFactory : CompositeSolutionFactory
    {
        private static GlobalSolutionFactory _instance;

        private GlobalSolutionFactory()
        {
        }

        public static GlobalSolutionFactory Instance
        {
            get
            {
                if (_instance != null)
                {
                    return _instance;
                }

                _instance = new GlobalSolutionFactory();
                return _instance;
            }
        }
    }
}
