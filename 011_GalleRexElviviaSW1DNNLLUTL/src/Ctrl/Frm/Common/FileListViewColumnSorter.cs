using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
	/// <summary>
	/// This class is an implementation of the 'IComparer' interface.
	/// </summary>
	class FileListViewColumnSorter: IComparer
	{
		/// <summary>
		/// Specifies the column to be sorted.
		/// </summary>
		private int ColumnToSort;
		/// <summary>
		/// Specifies the order in which to sort(ascending, descending or none).
		/// </summary>
		private SortOrder OrderOfSort;

		/// <summary>
		/// Gets or sets the number of the column to which to apply the sorting operation.
		/// </summary>
		public int Column
		{
			get
			{
				return ColumnToSort;
			}
			set
			{
				ColumnToSort = value;
			}
		}

		/// <summary>
		/// Specifies the order in which to sort.
		/// </summary>
		public SortOrder Order
		{
			get
			{
				return OrderOfSort;
			}
			set
			{
				OrderOfSort = value;
			}
		}

		/// <summary>
		/// Class constructor. Initializes various elements
		/// </summary>
		public FileListViewColumnSorter()
		{
			// Initialize the column to '0'
			ColumnToSort = 0;

			// Initialize the sort order to 'none'
			OrderOfSort = SortOrder.None;
		}

		/// <summary>
		/// This method is inherited from the IComparer interface. It compares the two objects passed, folders first.
		/// </summary>
		/// <param name="x">First object to be compared</param>
		/// <param name="y">Second object to be compared</param>
		/// <returns>The result of the comparison. "0" if equal, negative if 'x' is less than 'y' and positive if 'x' is greater than 'y'</returns>
		public int Compare(object x, object y)
		{
			// Cast the objects to be compared to ListViewItem objects
			ListViewItem listviewX = x as ListViewItem;
			ListViewItem listviewY = y as ListViewItem;

			// Both items must carry a FileDirectoryInfo in Tag; a missing or different Tag yields
			// null and the attribute check then throws.
			FileDirectoryInfo fileInfo_x = listviewX.Tag as FileDirectoryInfo;
			FileDirectoryInfo fileInfo_y = listviewY.Tag as FileDirectoryInfo;

			int compareResult;

			// Compare the two items
			compareResult = Compare(fileInfo_x, fileInfo_y);

			// Calculate correct return value based on object comparison
			if (OrderOfSort == SortOrder.Ascending)
			{
				// Ascending sort is selected, return normal result of compare operation
				return compareResult;
			}
			else if (OrderOfSort == SortOrder.Descending)
			{
				// Descending sort is selected, return negative result of compare operation; folders stay first
				int attributeResult = CompareAttributes(fileInfo_x, fileInfo_y);
				return (attributeResult != 0) ? attributeResult : (-compareResult);
			}
			else
			{
				// Return '0' to indicate they are equal
				return 0;
			}
		}

		/// <summary>
		/// Folders always sort before files and stay there, in either sort order.
		/// </summary>
		private int Compare(FileDirectoryInfo x, FileDirectoryInfo y)
		{
			int result = 0;

			result = CompareAttributes(x, y);

			if (result != 0)
			{
				return result;
			}

			// A column number other than 0, 1 or 2 leaves result at 0, so the order falls back to
			// name alone.
			switch (ColumnToSort)
			{
				case 0: //Name
					result = String.Compare(x.Name, y.Name);
					break;
				case 1: //Length
					result = Decimal.Compare(x.Length, y.Length);
					break;
				case 2: //LastWriteTime
					result = DateTime.Compare(x.LastWriteTime, y.LastWriteTime);
					break;
			}

			if (result != 0)
			{
				return result;
			}

			// Ties on size or date are broken by name so that equal rows keep a stable,
			// predictable order.
			return String.Compare(x.Name, y.Name);
		}

		private int CompareAttributes(FileDirectoryInfo x, FileDirectoryInfo y)
		{
			int result = 0;

			if (IsDirectory(x))
			{	//Xはフォルダ
				// A folder against a file is -1, which places the folder first; two folders are
				// equal here and go on to the column compare.
				result = IsDirectory(y) ? 0 : -1;
			}
			else
			{	//Xはフォルダではない
				result = IsDirectory(y) ? 1 : 0;
			}

			return result;
		}

		private bool IsDirectory(FileDirectoryInfo fileInfo)
		{
			// Directory is a single flag bit, so a nonzero masked value means a folder whatever
			// other attributes are set.
			if ((((int)fileInfo.Attributes) & (int)FileAttributes.Directory) > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}
