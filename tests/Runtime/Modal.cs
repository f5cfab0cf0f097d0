using System;
using Borland.Vcl;
using WF = System.Windows.Forms;

// Answers the next modal form of type T as the user would, while its modal loop runs.
public static class Modal
{
	public static void Answer<T>(Action<T> Act) where T : TCustomForm
	{
		var Timer = new WF.Timer { Interval = 50 };
		int Ticks = 0;
		Timer.Tick += delegate
		{
			var Screen = Borland.Vcl.Units.Forms.Screen;
			for (int I = 0; I < Screen.CustomFormCount; I++)
				if (Screen.get_CustomForms(I) is T Form && Form.Visible)
				{
					Timer.Dispose();
					try
					{
						Act(Form);
					}
					finally
					{
						if (Form.Visible && Form.ModalResult == 0)
							Form.Close();
					}
					return;
				}
			if (++Ticks > 60)
			{
				Timer.Dispose();
				WF.Application.OpenForms[WF.Application.OpenForms.Count - 1].Close();
			}
		};
		Timer.Start();
	}
}
