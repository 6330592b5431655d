public class svn_rev
{
	/*
		２つ目の項目にリポジトリのリビジョンが
		自動で反映されます。
		プロパティで「キーワード置換」を有効化してください。
	*/
	public const string revstr = "$Revision: 1635 $";
}
