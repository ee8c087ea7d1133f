/*
 * Lists five lowercase grid rule values, from none to all.
 */
namespace Westwind.WebConnection.WebControls {
	public enum DataGridRules {
		none,
		cols,
		rows,
		groups,
		all
	}
}
