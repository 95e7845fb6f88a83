/*
 * Calls Command06_WriteRegister for two addresses in turn, first iSecondMRESensor with
 * nudValueMaxMRE and then nudAddressMRE with nudValueMinMRE, both at register nudRegisterMRE, and
 * keeps any exception text in sMsg.
 */
namespace appWelriRa
{
    public partial class FormChannels : System.Windows.Forms.Form
    {

        private void PreActivationSC()
        {
            try
            {
                // подготовительный шаг
                iAddress = iSecondMRESensor;
                iStartRegister = (int)nudRegisterMRE.Value;
                iLengthOrValue = 0;

                // At most six calls are made (iCount 0 to 5). bAnswer is cleared before each call
                // and the loop stops after the first call that leaves it true; if none does,
                // nothing is reported.
                for (int iCount = 0; iCount <= 5; iCount++)
                {
                    bAnswer = false;

                    Command06_WriteRegister(nudValueMaxMRE);

                    if (bAnswer)
                    {
                        bAnswer = false;

                        break;
                    }
                }

                // активация
                iAddress = (int)nudAddressMRE.Value;
                iStartRegister = (int)nudRegisterMRE.Value;
                iLengthOrValue = (int) nudValueMinMRE.Value;

                for (int iCount = 0; iCount <= 5; iCount++)
                {
                    bAnswer = false;

                    Command06_WriteRegister(nudValueMinMRE);

                    if (bAnswer)
                    {
                        bAnswer = false;

                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                sMsg = ex.ToString();
            }
        }
    }
}
