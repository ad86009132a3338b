/*
 * xUnit tests that open the real Form1 and check what it shows, computes, writes to temp HTML
 * files, copies to the clipboard and saves in the registry. xUnit builds a new instance for each
 * test, so each test gets its own shown form, which Dispose releases afterwards. Private fields
 * and event handlers are reached by reflection, and the handlers are called directly instead of
 * simulating clicks. Values are entered through the controls, and results are read straight back
 * from the form's fields.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using health_and_fitness_calculator;

namespace health_and_fitness_calculator_tests
{
	// Drives the real Form1 as Main builds it; its controls and report fields are reached by their names in Form1.cs.
	public class Form1Tests : IDisposable
	{
		/// <summary>
		/// Registry key, under HKEY_CURRENT_USER, where the form's saved place and size are
		/// expected; the last test deletes it and reads it back.
		/// </summary>
		private const string RegistryPath = @"Software\HealthAndFitness\FitnessCalculator";
		private Form1 form;

		public Form1Tests()
		{
			// Show raises Load, so any work the form does on Load is finished before a test
			// starts.
			form = new Form1();
			form.Show();
		}

		public void Dispose()
		{
			form.Dispose();
		}

		private T Get<T>(string name)
		{
			// A misspelt field name gives a null FieldInfo and a NullReferenceException; a wrong T
			// fails the cast.
			return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		private void Click(string handler)
		{
			// The handler gets the form as sender; an exception inside it comes back wrapped in a
			// TargetInvocationException.
			typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
		}

		private void Enter(string height, string weight, string waist)
		{
			// Setting these raises the controls' change events, and the tests read the results
			// right after, with no other trigger.
			Get<ComboBox>("height").SelectedItem = height;
			Get<TextBox>("weight").Text = weight;
			Get<TextBox>("waist_value").Text = waist;
		}

		// Runs a click that writes a temp .html file and then hands it to the OS; under Debian's Mono that last step throws.
		private string WrittenPage(string handler)
		{
			// Takes a snapshot first so the new page is found by difference; Single fails unless
			// exactly one new .html file appears.
			string[] before = Directory.GetFiles(Path.GetTempPath(), "*.html");
			try
			{
				// Only a wrapped Win32Exception is ignored; any other failure in the handler still
				// fails the test.
				Click(handler);
			}
			catch (TargetInvocationException e) when (e.InnerException is Win32Exception)
			{
			}
			return File.ReadAllText(Directory.GetFiles(Path.GetTempPath(), "*.html").Except(before).Single());
		}

		[Fact]
		public void StartOpensTheWindowWithItsPartsAndTheFirstReport()
		{
			Assert.Equal("Health-and-Fitness-Calculator v.1.32", form.Text);
			Assert.NotNull(form.Icon);
			Assert.NotNull(Get<PictureBox>("people_bg").Image);
			// 40 height choices; 5' 10" maps to 5 × 12 + 10 = 70 inches.
			Assert.Equal(40, Get<Hashtable>("heights").Count);
			Assert.Equal(70, Get<Hashtable>("heights")["5' 10\""]);
			Assert.Contains("Your report will display here", Get<string>("html_output"));
			Assert.False(Get<Button>("generate_button").Enabled);
		}

		[Fact]
		public void EnteringAllThreeValuesShowsThemAndEnablesTheReport()
		{
			Enter("5' 10\"", "170", "34");

			Assert.Equal("\nHeight: 5' 10\" (70 inches )\nWeight: 170 lbs\nWaist: 34 in\n", Get<Label>("text_label").Text);
			Assert.True(Get<PictureBox>("waist_pic").Visible);
			Assert.True(Get<PictureBox>("checkmark_pic").Visible);
			Assert.True(Get<PictureBox>("clipboard_on").Visible);
			Assert.True(Get<Button>("generate_button").Enabled);
		}

		[Fact]
		public void AValueThatIsNotFilledHidesItAndDisablesTheReport()
		{
			Enter("5' 10\"", "170", "34");
			// The test expects these shorter values to count as not filled, so the weight and
			// waist lines go blank while the height line stays.
			Enter("5' 10\"", "17", "3");

			Assert.Equal("\nHeight: 5' 10\" (70 inches )\n\n\n", Get<Label>("text_label").Text);
			Assert.False(Get<PictureBox>("weight_pic").Visible);
			Assert.False(Get<PictureBox>("checkmark_pic").Visible);
			Assert.False(Get<PictureBox>("clipboard_on").Visible);
			Assert.False(Get<Button>("generate_button").Enabled);
		}

		[Fact]
		public void OnlyDigitsOnePointAndBackspaceGetIntoTheNumberBoxes()
		{
			MethodInfo keyPress = typeof(Form1).GetMethod("number_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
			// '/' and ':' sit just before '0' and just after '9' in ASCII, so they test the edges
			// of the digit range.
			foreach (char ch in "a 0/9:.\b")
			{
				KeyPressEventArgs e = new KeyPressEventArgs(ch);
				keyPress.Invoke(form, new object[] { Get<TextBox>("weight"), e });
				Assert.Equal(!char.IsDigit(ch) && ch != '.' && ch != '\b', e.Handled);
			}
			// A box that already holds a point must refuse a second one.
			Get<TextBox>("waist_value").Text = ".";
			KeyPressEventArgs second = new KeyPressEventArgs('.');
			keyPress.Invoke(form, new object[] { Get<TextBox>("waist_value"), second });
			Assert.True(second.Handled);
		}

		[Fact]
		public void TheReportGivesBmiAndWaistRisk()
		{
			Enter("5' 10\"", "170", "34");
			// 703 × 170 / 70² ≈ 24.39, shown to one decimal as 24.4.
			Assert.Contains("Your BMI Index is 24.4, putting you in the Normal weight category", Get<string>("text1"));
			Assert.Contains("<b>24.4</b>, putting you in the <strong>Normal</strong>", Get<string>("html2"));
			Assert.Contains("class=\"normal-td-off on\"", Get<string>("html1"));
			Assert.Contains("you are at no higher for", Get<string>("text1"));
		}

		/// <summary>
		/// Rows sit on either side of the BMI edges 18.5, 25, 30, 35 and 40, with waists picked so
		/// the men's and women's risk can differ.
		/// </summary>
		[Theory]
		[InlineData("5' 3\"", "104", "41", "18.4", "Underweight", "no higher", "no higher")]
		[InlineData("5' 2\"", "101", "41", "18.5", "Normal", "no higher", "no higher")]
		[InlineData("5' 1\"", "132", "41", "24.9", "Normal", "no higher", "no higher")]
		[InlineData("5' 0\"", "128", "34", "25.0", "Overweight", "Increased", "Increased")]
		[InlineData("5' 0\"", "128", "39", "25.0", "Overweight", "Increased", "High")]
		[InlineData("5' 3\"", "169", "35", "29.9", "Overweight", "Increased", "High")]
		[InlineData("5' 3\"", "169", "40", "29.9", "Overweight", "High", "High")]
		[InlineData("5' 2\"", "164", "34", "30.0", "Obese", "High", "High")]
		[InlineData("5' 2\"", "191", "40", "34.9", "Obese", "Very High", "Very High")]
		[InlineData("5' 0\"", "179", "34", "35.0", "Obese", "Very high", "Very high")]
		[InlineData("5' 5\"", "240", "40", "39.9", "Obese", "Very High", "Very High")]
		[InlineData("5' 4\"", "233", "34", "40.0", "Obese", "Extremely High", "Extremely High")]
		public void BmiAndWaistRiskBandsAtTheirEdges(string height, string weight, string waist, string bmi, string status, string men, string women)
		{
			Enter(height, weight, waist);

			Assert.Contains("Your BMI Index is " + bmi + ", putting you in the " + status + " weight category", Get<string>("text1"));
			// Compared exactly, including the case of the expected text.
			Assert.Equal(men, Get<string>("waist_status_men"));
			Assert.Equal(women, Get<string>("waist_status_women"));
		}

		[Fact]
		public void GenerateReportWritesTheHtmlReport()
		{
			Enter("5' 10\"", "170", "34");

			string page = WrittenPage("generate_button_Click");

			Assert.StartsWith("<html> ", page);
			Assert.Contains("Your BMI Index is <b>24.4</b>", page);
			Assert.Contains("<h2>More Information</h2>", page);
		}

		[Fact]
		public void ClipboardGetsTheTextReportAndConfirms()
		{
			Enter("5' 10\"", "170", "34");
			string shown = null;
			// A Windows Forms timer ticks on the UI thread while the modal message box pumps
			// messages, so it can find and close the box that keeps Click from returning.
			Timer timer = new Timer { Interval = 200 };
			timer.Tick += delegate
			{
				// Any open form other than the main window is taken as the confirmation box.
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
				if (box != null)
				{
					shown = box.Text;
					box.Close();
				}
			};
			timer.Start();

			Click("clipboard_on_Click");
			timer.Stop();

			Assert.Equal("Health-And-Fitness-Calculator", shown);
			// The clipboard must hold the plain-text report, not the HTML one.
			Assert.Equal(Get<string>("text1"), Clipboard.GetText());
		}

		[Fact]
		public void HelpWritesTheHelpPage()
		{
			string page = WrittenPage("question_mark_Click");

			Assert.Contains("<h2>Health and Fitness Calculator Help</h2>", page);
			Assert.Contains("How do I measure my waist?", page);
		}

		[Fact]
		public void TheWindowComesBackAtItsPlaceAndSize()
		{
			form.Dispose();
			// Passing false means an absent key is not an error; with the key deleted, the new
			// form has no saved values to load.
			Registry.CurrentUser.DeleteSubKeyTree(RegistryPath, false);
			form = new Form1();
			form.Show();
			form.Bounds = new Rectangle(70, 60, 640, 560);
			typeof(Form1).GetField("m_data", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, 41);
			// Closing raises FormClosing; with the state Normal, Bounds is what gets written.
			form.Close();

			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryPath))
			{
				// Registry values come back as boxed ints, compared one by one with the expected
				// array.
				Assert.Equal(new object[] { 70, 60, 640, 560, 41 }, new[] { "Left", "Top", "Width", "Height", "m_data" }.Select(name => key.GetValue(name)));
			}
			// A fresh form's Load must read the key and restore both the bounds and m_data.
			form = new Form1();
			form.Show();
			Assert.Equal(new Rectangle(70, 60, 640, 560), form.Bounds);
			Assert.Equal(41, Get<int>("m_data"));
		}
	}
}
