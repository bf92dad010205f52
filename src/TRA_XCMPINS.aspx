<%@ Page Language="C#" AutoEventWireup="true" Inherits="t__quarimex_tra_xcmpins" %>
