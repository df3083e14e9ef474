/*
 * Keeps the cached multi-VAN split in GlobalValue in step with the account server and the card
 * terminal. Nothing is fetched when multi-VAN is switched off. A fetch happens when forced, when
 * the cache is empty, or when it is older than ten minutes. The terminal is reconfigured only when
 * the main or sub value differs from the cache. The cache and its timestamp change only after a
 * terminal accepts the new ratio.
 */
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.openapi.acct.response;
using MELTETIX.ModooPos.App.openapi.acct;
using System;
using QUADARIO.CydeNia.App.Payment;
using QUADARIO.CydeNia.App.Payment.CardTerminals;

namespace MELTETIX.ModooPos.App.multiVan
{
	class MutiVanManager
	{
    	/// <summary>
		/// 멀티밴 정보 갱신.
		/// </summary>
		/// <returns>0 성공, 1 멀티밴 미사용가맹점, 0 미만 실패.</returns>
		public static int refresh(bool force, out string message)
		{
			message = string.Empty;
			
			try
			{
				if (Settings.UseMultiVan == false)
				{
					return 1;
				}
				
				// For example, a refresh eleven minutes ago gives 660 seconds, which is over the
				// 600-second limit and triggers a fetch.
				int seconds = (int)(DateTime.Now - GlobalValue.MultiVanInfoUpdatedDateTime).TotalSeconds;
				if (force || seconds > 10 * 60 || GlobalValue.MultiVanInfo == null)
				{
					var result = Information.getMultiVanInfo(GlobalValue.LoginAuthorization);

					if (ApiUtils.isSuccess(result) == false)
					{
						message = "멀티밴 정보를 가져올 수 없습니다.";
						return -1;
					}

					var data = result.response.data;
					if (data == null)
					{
						message = "멀티밴 정보를 확인할 수 없습니다.";
						return -2;
					}
					
					// Only main_van and sub_van are compared, so a change in the default values
					// alone does not reach the terminal.
					bool isChanged = GlobalValue.MultiVanInfo == null 
						|| GlobalValue.MultiVanInfo.main_van != data.main_van 
						|| GlobalValue.MultiVanInfo.sub_van != data.sub_van;

					if (isChanged)
					{
						var req = new MutltiVanRatioRequest
						{
							use = true,
							defaultValue = new MultiVanRatioData { main = data.default_main_van, sub = data.default_sub_van},
							newValue = new MultiVanRatioData { main = data.main_van, sub = data.sub_van}
						};
						// The null-conditional call makes res null when no terminal is available,
						// which skips the cache update and still ends with 0.
						MutltiVanRatioResponse res = CardTerminalFactory.GetCardTerminal()?.SetMultiVanRatio(req);
						if (res != null)
						{
							if (res.result < 0)
							{
								if (string.IsNullOrEmpty(res.message) == false)
								{
									message = res.message;
								}
								
								// The message stays empty when the terminal rejects without text.
								return -10;
							}
							
							// The timestamp is set only on this path, so a fetch with unchanged
							// values leaves the old time and the next call fetches again.
							GlobalValue.MultiVanInfo = data;
							GlobalValue.MultiVanInfoUpdatedDateTime = DateTime.Now;
						}
					}
				}

				return 0;
			}
			catch(Exception ex)
			{
				Log.Error(ex);
				message = ex.Message;
				return -99;
			}
		}
	}
}
