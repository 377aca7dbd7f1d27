/*
 * Tests DataKey. Values of every setter type and nested sub keys are saved to a temporary file and
 * read into a fresh key. Load has to refuse bytes written without the header, and Clone has to
 * copy sub keys. Save has to refuse a value of a type that has no setter.
 */
using System;
using System.Drawing;
using System.IO;
using BELVOVEX.NET;
using Xunit;

namespace RSS2009NG.Tests
{
    public class DataKeyTests
    {
        [Fact]
        public void SaveAndLoadKeepEveryTypeAndSubKey()
        {
            DataKey key = new DataKey();
            key.SetUInt("u", 7u);
            key.SetInt("i", -3);
            key.SetBool("b", true);
            key.SetFloat("f", 1.5f);
            key.SetDouble("d", 2.25);
            key.SetString("s", "text");
            DateTime now = DateTime.Now;
            // DateTime equality compares ticks, so the reload must keep DateTime.Now to the tick.
            key.SetDateTime("t", now);
            key.SetColor("c", Color.FromArgb(1, 2, 3, 4));
            key.SetBuffer("m", new MemoryStream(new byte[] { 9, 8, 7 }));
            key.CreateSubKey("sub").CreateSubKey("deeper").SetString("x", "y");

            string file = TestApp.TempFile(".esdn");
            key.Save(file);
            DataKey back = new DataKey();
            back.Load(file);
            File.Delete(file);

            // Each default differs from the stored value, for example 0 against 7, so a missing
            // entry fails the assertion.
            Assert.Equal(7u, back.GetUInt("u", 0));
            Assert.Equal(-3, back.GetInt("i", 0));
            Assert.True(back.GetBool("b", false));
            Assert.Equal(1.5f, back.GetFloat("f", 0));
            Assert.Equal(2.25, back.GetDouble("d", 0));
            Assert.Equal("text", back.GetString("s"));
            Assert.Equal(now, (DateTime)back.GetValue("t"));
            // Compared by ToArgb because Color equality also compares names and known-colour
            // state.
            Assert.Equal(Color.FromArgb(1, 2, 3, 4).ToArgb(), back.GetColor("c", Color.Empty).ToArgb());
            Assert.Equal(new byte[] { 9, 8, 7 }, back.GetBuffer("m").ToArray());
            Assert.Equal("y", back.GetSubKey("sub").GetSubKey("deeper").GetString("x"));
        }

        [Fact]
        public void LoadRefusesAFileWithoutTheHeader()
        {
            DataKey key = new DataKey();
            key.SetString("s", "text");
            MemoryStream stream = new MemoryStream();
            // These are the bytes of Save(BinaryWriter), written to a file as they are, which the
            // test takes to lack the header.
            key.Save(new BinaryWriter(stream));
            string file = TestApp.TempFile(".esdn");
            File.WriteAllBytes(file, stream.ToArray());
            // Assert.Throws matches the exact type, so Load has to throw a plain Exception and not
            // a subclass.
            Exception error = Assert.Throws<Exception>(() => new DataKey().Load(file));
            File.Delete(file);
            Assert.Contains("Header", error.Message);
        }

        [Fact]
        public void CloneIsADeepCopy()
        {
            DataKey key = new DataKey();
            key.CreateSubKey("sub").SetString("x", "1");
            DataKey copy = key.Clone();
            copy.GetSubKey("sub").SetString("x", "2");
            // The original still reads "1" after the copy was changed, which would fail if the two
            // shared the sub key.
            Assert.Equal("1", key.GetSubKey("sub").GetString("x"));
            Assert.Equal("2", copy.GetSubKey("sub").GetString("x"));
        }

        [Fact]
        public void AValueOfATypeLoadCannotReadIsRefusedOnSave()
        {
            DataKey key = new DataKey();
            // 5L is a long, a type with no setter of its own, so Save has to throw rather than
            // write it.
            key.SetValue("l", 5L);
            Assert.Throws<Exception>(() => key.Save(new BinaryWriter(new MemoryStream())));
        }
    }
}
