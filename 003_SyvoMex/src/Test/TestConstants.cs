/*
 * Exit codes and console banners for a unit-test run: 0 pairs with the success text, and 1 with
 * the failure text.
 */
namespace SyvoMex.Test
{
    public class TestConstants
    {
        public TestConstants() { }

        public static readonly int STATUS_JENKINS_RETURN_OK = 0;
        public static readonly int STATUS_JENKINS_RETURN_KO = 1;

        public static readonly string MSG_STATUS_JENKINS_OK = "Tests Unit Success";
        public static readonly string MSG_STATUS_JENKINS_KO = "<!><!><!>TESTS UNIT FAILED<!><!><!>";

    }
}
