<%@ WebService Language="C#" Class="InfoCenter.InfoCenterService" %>
