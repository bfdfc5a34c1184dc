<%@ WebService Language="C#" Class="TWS_StatsWebSvc.TWS_Stats" %>
