/*
 * Declares callback signatures that take a Sproto request or response object.
 */
using UnityEngine;
using Sproto;

// Rpc回调类型
public delegate void RpcReqHandler(SprotoTypeBase rpcReq);
public delegate void RpcRspHandler(SprotoTypeBase rpcRsp);
