<%@ Application Language="C#" Inherits="ProcessShipperMiddleWare.Global" %>
