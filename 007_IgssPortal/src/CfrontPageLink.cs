/*
 * Immutable pair of display text and link target, set in the constructor and exposed through
 * read-only properties.
 */
using System;

namespace IgssPortal
{
	public class CfrontPageLink
	{

		private String text;
		private String link;

		public CfrontPageLink(String text, String link)
		{
			this.text=text;
			this.link=link;
		}

		public String Text
		{
			get
			{
				return text;
			}
		}

		public String Link
		{
			get
			{
				return link;
			}
		}
	}
}
