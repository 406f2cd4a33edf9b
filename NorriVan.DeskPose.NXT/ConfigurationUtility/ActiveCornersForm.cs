/*
 * Edits the four active corners in the shared configuration. Each row pairs an action list over
 * GlobalActions with a release list over CommitActions, filled from that corner's stored entry.
 * The constructor sets initialized only after every control is filled, so the change events raised
 * while loading write nothing back. Later edits update InputSubsystem and call MarkDirty.
 */
using System;
using System.Windows.Forms;

using NorriVan.DeskPose.NXT.Configuration;

namespace NorriVan.DeskPose.NXT.ConfigurationUtility
{
	public partial class ActiveCornersForm : BaseForm
	{
		/// <summary>
		/// The order matches actionBoxes and releaseBoxes, so index i names the same corner in all
		/// three arrays.
		/// </summary>
		private static readonly string[] Corners = { "TopLeft", "TopRight", "BottomLeft", "BottomRight" };

		private bool initialized;

		private ComboBox[] actionBoxes;

		private ComboBox[] releaseBoxes;

		public ActiveCornersForm()
		{
			InitializeComponent();
			actionBoxes = new[] { topLeftAction, topRightAction, bottomLeftAction, bottomRightAction };
			releaseBoxes = new[] { topLeftRelease, topRightRelease, bottomLeftRelease, bottomRightRelease };
			for (int i = 0; i < Corners.Length; i++)
			{
				var corner = MainForm.Configuration.InputSubsystem.ActiveCorners.Find(c => c.Corner == Corners[i]);
				SelectKey(actionBoxes[i], MainForm.Instance.GlobalActions, corner?.ActivationCommand);
				SelectKey(releaseBoxes[i], MainForm.Instance.CommitActions, corner?.DeactivationCommand);
			}
			sensibilityBox.Value = MainForm.Configuration.InputSubsystem.CornerSensibility;
			initialized = true;
		}

		/// <summary>
		/// Stores the row of the changed list: "None" removes the corner's entry, any other action
		/// adds or updates it.
		/// </summary>
		private void OnCornerChange(object sender, EventArgs e)
		{
			if (initialized)
			{
				// sender is in only one of the arrays, so the other IndexOf gives -1 and Math.Max
				// keeps the row; topRightRelease gives max(-1, 1) = 1.
				int i = Math.Max(Array.IndexOf(actionBoxes, sender), Array.IndexOf(releaseBoxes, sender));
				var corners = MainForm.Configuration.InputSubsystem.ActiveCorners;
				var action = SelectedKey(actionBoxes[i], MainForm.Instance.GlobalActions);
				var corner = corners.Find(c => c.Corner == Corners[i]);
				// With no action, the release choice is not stored, because the whole entry is
				// removed.
				if (action == "")
					corners.RemoveAll(c => c.Corner == Corners[i]);
				else
				{
					if (corner == null)
						corners.Add(corner = new ActiveCornerInformation { Corner = Corners[i] });
					corner.ActivationCommand = action;
					corner.DeactivationCommand = SelectedKey(releaseBoxes[i], MainForm.Instance.CommitActions);
				}
				MainForm.MarkDirty();
			}
		}

		private void sensibilityBox_ValueChanged(object sender, EventArgs e)
		{
			if (initialized)
			{
				var input = MainForm.Configuration.InputSubsystem;
				input.CornerSensibility = (int)sensibilityBox.Value;
				MainForm.Configuration.InputSubsystem = input;
				MainForm.MarkDirty();
			}
		}
	}
}
