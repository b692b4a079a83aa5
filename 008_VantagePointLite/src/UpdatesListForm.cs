/*
 * Shows the available updates in a fixed dialog: a checked list, a read-only description box and
 * three buttons. The constructor adds firmware, VantagePoint, each map and then VPLite, skipping
 * nulls. This keeps the products list parallel to the list items, so one index reaches both. Each
 * button stores its answer and closes the form. ProductsToInstall maps the checked items back into
 * an UpdateAvailableInfo by object identity.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VantagePointLite.Properties;

namespace VantagePointLite
{
	/// <summary>
	/// Lists the available updates, each checked, with its version and description, and answers
	/// what the user chose.
	/// </summary>
	public class UpdatesListForm : Form
	{
		private UpdateAvailableInfo available;
		private CheckedListBox listProducts = new CheckedListBox();
		private TextBox textDescription = new TextBox();
		/// <summary>
		/// Always the same length and order as listProducts.Items, because AddProduct is the only
		/// place that adds to either.
		/// </summary>
		private List<ProductVersionInfo> products = new List<ProductVersionInfo>();
		/// <summary>
		/// Closing the form any other way than a button leaves this answer.
		/// </summary>
		private UpdateListFormResult whatToDo = UpdateListFormResult.Close;

		public UpdatesListForm(UpdateAvailableInfo available)
		{
			this.available = available;

			Text = Resources.stringValnotixUpdates;
			Icon = Resources.VantagePoint;
			ClientSize = new Size(420, 300);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;

			listProducts.SetBounds(12, 12, 396, 120);
			listProducts.CheckOnClick = true;
			listProducts.SelectedIndexChanged += listProducts_SelectedIndexChanged;
			textDescription.SetBounds(12, 140, 396, 110);
			textDescription.Multiline = true;
			textDescription.ReadOnly = true;
			textDescription.ScrollBars = ScrollBars.Vertical;
			Controls.Add(listProducts);
			Controls.Add(textDescription);
			AddButton(Resources.stringInstall, 12, UpdateListFormResult.Install);
			AddButton(Resources.stringDontRemind, 148, UpdateListFormResult.DontRemind);
			AddButton(Resources.stringClose, 284, UpdateListFormResult.Close);

			AddProduct(available.firmware);
			AddProduct(available.VantagePoint);
			if (available.maps != null)
			{
				foreach (ProductVersionInfo map in available.maps)
				{
					AddProduct(map);
				}
			}
			AddProduct(available.VPLite);
			// Selecting the first item fills the description at once; an empty list leaves it
			// blank.
			if (products.Count > 0)
			{
				listProducts.SelectedIndex = 0;
			}
		}

		public UpdateListFormResult WhatToDo
		{
			get { return whatToDo; }
		}

		/// <summary>
		/// The checked products, in the same places as in the list of available ones.
		/// </summary>
		public UpdateAvailableInfo ProductsToInstall
		{
			get
			{
				UpdateAvailableInfo chosen = new UpdateAvailableInfo(null, null, null, null);
				foreach (int index in listProducts.CheckedIndices)
				{
					ProductVersionInfo product = products[index];
					// Compares references, so anything that is not the firmware, VantagePoint or
					// VPLite object counts as a map. For example, with firmware, map A and VPLite
					// listed and indices 0 and 2 checked, only firmware and VPLite are set.
					if (product == available.firmware)
						chosen.firmware = product;
					else if (product == available.VantagePoint)
						chosen.VantagePoint = product;
					else if (product == available.VPLite)
						chosen.VPLite = product;
					else
					{
						// maps stays null when no map is checked.
						if (chosen.maps == null)
							chosen.maps = new List<ProductVersionInfo>();
						chosen.maps.Add(product);
					}
				}
				return chosen;
			}
		}

		private void AddProduct(ProductVersionInfo product)
		{
			if (product == null)
				return;
			products.Add(product);
			// The true argument shows every product checked at first.
			listProducts.Items.Add(product.name + " v." + product.version, true);
		}

		private void AddButton(string text, int left, UpdateListFormResult result)
		{
			Button button = new Button();
			button.Text = text;
			button.SetBounds(left, 262, 124, 26);
			// Each handler keeps its own result, so one method serves all three buttons.
			button.Click += delegate
			{
				whatToDo = result;
				Close();
			};
			Controls.Add(button);
		}

		private void listProducts_SelectedIndexChanged(object sender, EventArgs e)
		{
			int index = listProducts.SelectedIndex;
			// SelectedIndex is -1 when nothing is selected, which clears the box; otherwise each
			// description entry becomes one line.
			textDescription.Lines = index < 0 ? new string[0] : products[index].description.ToArray();
		}
	}
}
