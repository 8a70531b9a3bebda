/*
 * Plain employee record with section title, name, personnel number and image bytes, with no data
 * contract attributes.
 */
namespace Dalnoro.SharedConcepts.Dto
{
	public class DtoEmployeeWithSection
	{
		public DtoEmployeeWithSection(){}

		public int EmpNo { get; set; }
		
		public long PersNo { get; set; }

		public string SectionTitle { get; set; }
		
		public string Name { get; set; }

		public string Family { get; set; }

		public byte[] Img { get; set; }
	}
}
