/*
 * Korean user messages about column errors: empty, duplicate or non-numeric values, badly
 * formatted input, ESC restoring the old value, and data that fails to load.
 */
namespace ElmeLix.Common
{
	internal class ResStrCtrl
	{
		public const string ErrorInCol = "열에 오류가 있습니다";
		public const string NotAllowEmptyInCol = "열은 빈문자열을 허용하지 않습니다.";
		public const string NotAllowOverlapInCol = "열은 중복값을 허용하지 않습니다.";
		public const string AllowOnlyNumericInCol = "열은 숫자값만을 허용합니다.";
		public const string IsInvalidValue = "형식에 맞지 않는 값을 입력하셨습니다.";
		public const string BackWithESCKey = "<ESC>키를 누르면 원래의 값으로 복원됩니다.";		
		public const string FailtoReadData = "데이터를 읽어오는데 실패했습니다, 프로그램을 재설치 하시기 바랍니다.";
	}
}
