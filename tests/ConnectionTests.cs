/*
 * Checks DatabaseConnect.Select against a 5000-row table. The array it returns must hold every
 * value in the requested order, followed by a null. Ten calls in a row must not leave more than
 * one extra razorUser connection on the server.
 */
using System.Linq;
using MySql.Data.MySqlClient;
using Xunit;

namespace RazorAdministrationTool.Tests
{
    /// <summary>
    /// DatabaseConnect, which every job reads the databases through.
    /// </summary>
    public class ConnectionTests
    {
        private static int ServiceConnections()
        {
            return Db.Rows("SELECT ID FROM information_schema.PROCESSLIST WHERE USER = 'razorUser'").Count;
        }

        [Fact]
        public void SelectReturnsEveryRowInOrderWithANullAfterThemAndHandsItsConnectionBack()
        {
            Db.Ready();
            // seq_1_to_5000 is a MariaDB sequence table; LPAD to four digits turns 1 into user0001
            // and 5000 into user5000, so ORDER BY gives numeric order.
            Db.Execute("INSERT INTO rz_LoginData.userInfo (UserID, Passwd, Role, RazorGroup) SELECT CONCAT('user', LPAD(seq, 4, '0')), 'x', 'User', 'developers' FROM rz_LoginData.seq_1_to_5000");
            // Clearing the pools first gives a baseline connection count that only this test's
            // calls can raise.
            MySqlConnection.ClearAllPools();
            int before = ServiceConnections();

            string[] users = new DatabaseConnect().Select("rz_LoginData", "userInfo", "UserID", "ORDER BY UserID");
            for (int i = 0; i < 9; i++)
                new DatabaseConnect().Select("rz_LoginData", "userInfo", "UserID", "WHERE UserID = 'user0001'");

            Assert.Equal(Enumerable.Range(1, 5000).Select(i => "user" + i.ToString("0000")), users.Take(5000));
            // Index 5000 is the first slot after the 5000 rows and must hold null.
            Assert.Null(users[5000]);
            // Each call hands its connection back to the pool, where the next call takes it again.
            Assert.True(ServiceConnections() - before <= 1);
        }
    }
}
