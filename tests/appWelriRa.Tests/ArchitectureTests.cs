/*
 * Checks two parts of the Architecture layer directly. ClassModule must seed its registry settings
 * under the current user and keep values already saved. The Modbus helpers must put the CRC low
 * byte first and reject replies whose CRC or function code does not match. Private members are
 * reached by reflection through CallPrivate.
 */
using System;
using System.Reflection;
using appWelriRa.Architecture;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace appWelriRa.Tests
{
    public class ArchitectureTests
    {
        static object CallPrivate(object target, string name, params object[] args)
        {
            // Picks the first non-public method with the given name and argument count. An
            // instance method is invoked on target, a static one on null.
            foreach (MethodInfo m in target.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static))
                if (m.Name == name && m.GetParameters().Length == args.Length)
                {
                    return m.Invoke(m.IsStatic ? null : target, args);
                }
            throw new MissingMethodException(name);
        }

        [Fact]
        public void RegistryIsSeededSavedAndReadBack()
        {
            // The test starts without the key; false makes a missing key no error.
            Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\ELECTRON", false);
            ClassModule cm = new ClassModule();
            cm.saveRegistry("TestLimitOnTheRelay", "9");   // no key yet: ignored
            Assert.Equal("", cm.readRegistry("TestLimitOnTheRelay"));
            cm.existRegistry();
            Assert.Equal("3", cm.readRegistry("TestLimitOnTheRelay"));
            Assert.Equal("31/10/2019 00:00:00", cm.readRegistry("UpdateDate"));
            cm.saveRegistry("TestLimitOnTheRelay", "5");
            cm.existRegistry();                             // an existing value is kept
            Assert.Equal("5", new ClassModule().readRegistry("TestLimitOnTheRelay"));
            Assert.Equal("", cm.readRegistry("NoSuchName"));
        }

        [Fact]
        public void ModbusCrcIsLowByteFirstAndChecksTheReply()
        {
            ClassTXRXEquipments cxx = new ClassTXRXEquipments();
            byte[] request = { 0x01, 0x03, 0x00, 0x00, 0x00, 0x01, 0, 0 };
            // The CRC covers the first six bytes only; 0x0A84 goes on the wire low byte first, as
            // 84 0A.
            Assert.Equal(0x0A84u, (uint)CallPrivate(cxx, "CalculateCRCModbus", request, (short)6));

            byte[] reply = { 0x01, 0x03, 0x04, 0x00, 0x2A, 0x01, 0x00, 0xDA, 0x6B };
            ClassCommunication cmm = new ClassCommunication();
            // Reflection writes a ref or out argument back into the array, so args[1] afterwards
            // holds what the method set: 1 for a valid reply, 0 for a bad one.
            object[] args = { reply, (short)0 };
            ushort[] words = (ushort[])CallPrivate(cmm, "ValidateValuesRX", args);
            Assert.Equal((short)1, (short)args[1]);
            // The data bytes 00 2A and 01 00 are big-endian words: 0x002A = 42 and 0x0100 = 256.
            Assert.Equal(new ushort[] { 42, 256 }, new[] { words[0], words[1] });
            byte[] echo = { 0x01, 0x06, 0x00, 0x9F, 0x00, 0x32, 0x38, 0x31 };   // R160 <- 50
            Assert.True((bool)CallPrivate(cxx, "MakeUpdateValuesRX", (object)echo));
            Assert.False((bool)CallPrivate(cxx, "MakeUpdateValuesRX", (object)reply));   // not an 06 reply

            reply[8] ^= 0xFF;                               // corrupted CRC
            args = new object[] { reply, (short)0 };
            words = (ushort[])CallPrivate(cmm, "ValidateValuesRX", args);
            Assert.Equal((short)0, (short)args[1]);
            Assert.Equal(0, words[0]);
            echo[7] ^= 0xFF;
            Assert.False((bool)CallPrivate(cxx, "MakeUpdateValuesRX", (object)echo));
        }
    }
}
