/*
 * Exercises the licence check kept in ClassKey's static state: a wrong key typed into the About
 * dialog, keys that writeKeyToRegistry refuses, and stored expiry records that checkActivated
 * accepts or rejects. Each test calls checkActivated before it reads or writes, so that keyStruct
 * reflects the stored record. The date-driven theory writes a fresh trial back in its finally
 * block, because every test shares that record.
 */
using System;
using Xunit;

namespace easyinvert.Tests
{
    public class ActivationTests
    {
        [Fact]
        public void WrongKeyIsRefusedAndTrialStays()
        {
            UI.WithForm1(form =>
            {
                // Captured before the dialog opens, so both the label and the count after the
                // refused key can be compared with the trial's starting value.
                int days = ClassKey.keyStruct.remainingDays;
                string state = null;
                bool refused = false;
                // Registered before lbActivate_Click opens the About dialog. Inside it, the
                // FormMessage handler is registered before btnActivate is clicked, so the refusal
                // message can be seen and closed.
                UI.OnDialog<FormAbout>(about =>
                {
                    state = about.lbState.Text;
                    about.tbKey.Text = "MEJY-BRFX-KHAU-PDCZ-NGLT-MEJY";
                    UI.OnDialog<FormMessage>(message => { refused = true; message.Close(); });
                    about.btnActivate.PerformClick();
                    about.Close();
                });
                UI.Call(form, "lbActivate_Click", form.lbActivate, EventArgs.Empty);

                // Built from the same translated "Trial" and "Day" texts, so the check holds in
                // any language; with 31 days left the label reads as those two texts around "31".
                Assert.Equal(LangClass.getTextFromDict("Trial") + " " + days + " " + LangClass.getTextFromDict("Day"), state);
                Assert.True(refused);
                // activated stays true after a wrong key, because the trial record still counts
                // and its limit is still sharewareDays.
                Assert.True(ClassKey.activated);
                Assert.Equal(ClassKey.sharewareDays.Days, ClassKey.keyStruct.keyMaxDays);
                Assert.Equal(days, ClassKey.keyStruct.remainingDays);
            });
        }

        // None of these may replace the stored trial record.
        [Theory]
        [InlineData("MEJYBRFXKHAUPDCZNGLTMEJYB")]  // 25 characters
        [InlineData("MEJYBRFXKHAUPDCZNGLTMEJY")]   // even-position digits not divisible by 103
        [InlineData("QQQQQQQQQQQQQQQQQQQQQQQQ")]   // unknown characters: read as a key dated 2010
        public void BadKeyIsRefused(string key)
        {
            ClassKey.checkActivated();
            // readExpiryDate reads the stored record itself, so comparing the records before and
            // after shows that writeKeyToRegistry left it untouched.
            KeyStruct before = ClassKey.readExpiryDate();

            Assert.False(ClassKey.writeKeyToRegistry(key));
            KeyStruct after = ClassKey.readExpiryDate();
            Assert.Equal(before.expiryDate, after.expiryDate);
            Assert.Equal(ClassKey.sharewareDays.Days, after.keyMaxDays);
        }

        // The record holds a date only, so "today + 3" leaves 2.x days, counted as 3.
        [Theory]
        [InlineData(3, true, 3)]
        [InlineData(40, false, 0)]   // more days left than the record's limit of 31
        [InlineData(-1, false, 0)]   // expired
        public void StoredRecordDecidesRemainingDays(int daysAhead, bool ok, int remaining)
        {
            ClassKey.checkActivated();
            try
            {
                // The record's limit is the trial length, so a date 40 days ahead is rejected
                // although it has not expired.
                ClassKey.writeExpiryDate(DateTime.Today.AddDays(daysAhead), ClassKey.sharewareDays.Days);
                Assert.Equal(ok, ClassKey.checkActivated());
                if (ok)
                    Assert.Equal(remaining, ClassKey.keyStruct.remainingDays);
            }
            finally
            {
                // A fresh trial again for the other tests.
                ClassKey.writeExpiryDate(DateTime.Now + ClassKey.sharewareDays, ClassKey.sharewareDays.Days);
                // Reloads keyStruct from the restored record, so later tests see a full trial.
                ClassKey.checkActivated();
            }
        }

    }
}
