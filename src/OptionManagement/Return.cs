namespace OptionManagement
{
	/// <summary>
	/// Result of an option manager call. The pages check success under several names;
	/// they are all the one value Success.
	/// </summary>
	public enum Return
	{
		Success = 0,
		SUCCESS = Success,
		Succeed = Success,
		Normal = Success,
		NORMAL = Success,
		cNORMAL = Success,
		OPT_RET_NORMAL = Success,
		NoErr = Success,
		OK = Success,
		COMP = Success,
		strOK = Success,
		NotFound = 1,
		Error = 2
	}
}
