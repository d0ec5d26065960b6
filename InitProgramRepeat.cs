/*
 * Declares a static Init method whose empty body leaves all state unchanged.
 */
using System.Windows.Forms;

namespace ElteMex
{
    class InitProgram
    {
        public static void Init (){
        }
    }
}
