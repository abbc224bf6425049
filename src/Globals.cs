namespace RazorAdministrationTool
{
    /// <summary>
    /// Settings shared by the forms for the life of the program.
    /// </summary>
    static class Globals
    {
        public static string razorDatabase;
        public static string databasePort;
        public static bool forceAdmin;
        public static int updateToExistingUser;
        public static int logInResult;
        public static string userName;
    }
}
