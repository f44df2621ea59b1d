/*
 * Holds the data for one front-page button. Caption and image text are looked up in a
 * ResourceManager by key, the two page names are kept unchanged, and an optional Hashtable of tags
 * is stored. Values are set once in a constructor and then only read through properties.
 */
using System.Resources;
using System.Collections;
namespace IgssPortal
{
	public class CfrontPageButton
	{
	
		private string _butText;
		private string _image;
		private string _nextPage;
		private string _destPage;
		private Hashtable _seltags;


		public CfrontPageButton(string ids_butText, string ids_image, string nextPage, string destPage, ResourceManager LocRM)
		{
			_butText= LocRM.GetString(ids_butText);
			_image= LocRM.GetString(ids_image);
			_nextPage=nextPage;
			_destPage=destPage;
		}

		public CfrontPageButton(string ids_butText, string ids_image, string nextPage, string destPage, Hashtable seltags, ResourceManager LocRM)
		{
			_butText= LocRM.GetString(ids_butText);
			_image= LocRM.GetString(ids_image);
			_nextPage=nextPage;
			_destPage=destPage;
			// Only this constructor sets the tags; the other one leaves SelTags null.
			_seltags = seltags;
		}

		public string ButText
		{
			get{
				return _butText;
			}
		}
		public string Image
		{
			get{
				return _image;
			}
		}
		public string NextPage
		{
			get{
				return _nextPage;
			}
		}
		public string DestPage{
			get{
				return _destPage;
			}
		}
		public Hashtable SelTags{
			get{
				return _seltags;
			}
		}
	}
}
