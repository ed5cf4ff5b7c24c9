/*
 * Wraps content and, whenever ViewOrder is assigned, attaches a GroupAccessibilityOrder effect
 * holding that child order.
 */
using System.Collections;
using System.Collections.Generic;
using Xamarin.Forms;
namespace A11YTools.Views
{
	public class SemanticView : ContentView
	{
		public IEnumerable ViewOrder { set => 
				Effects.Add(new A11YTools.Effects.GroupAccessibilityOrder() { ChildrenOrder = value }); }
		public SemanticView()
		{
		}
	}
}
