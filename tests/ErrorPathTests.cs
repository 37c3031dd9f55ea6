using System;
using Stubs.M16;
using Torrimex.Cip.RemotingInterfaces;
using Xunit;

namespace Torrimex.Cip.Tests
{
	/// <summary>The failures the board jobs rest on, each reaching the caller as a SerializableException.</summary>
	[Collection("Controller")]
	public class ErrorPathTests
	{
		private CipController m_controller;
		private M16Board m_board;

		public ErrorPathTests(ControllerFixture fixture)
		{
			m_controller = fixture.Controller;
			m_board = fixture.Board;
		}

		[Fact]
		public void ABoardThatDoesNotAnswerIsRetriedThenTimesOut()
		{
			int from = m_board.ReceivedCount;
			m_board.Answering = false;
			try
			{
				SerializableException exception = Assert.Throws<SerializableException>(delegate { m_controller.Calibrate(); });
				Assert.StartsWith("Timed out after 600ms waiting for a response from M16.", exception.Message);
			}
			finally
			{
				m_board.Answering = true;
			}
			M16Message first = m_board.WaitForMessage(5, from, 1000);
			M16Message retry = m_board.WaitForMessage(5, from + 1, 1000);
			Assert.NotNull(retry);
			Assert.Equal(first.TimeStamp, retry.TimeStamp);
		}

		[Fact]
		public void StartFailsWhenNoBaudRateAnswersAndCanBeRetried()
		{
			m_controller.Stop();
			m_board.Answering = false;
			try
			{
				SerializableException exception = Assert.Throws<SerializableException>(delegate { m_controller.Start(); });
				Assert.Equal("Could not communicate with M16!", exception.Message);
				Assert.False(m_controller.IsRunning);
			}
			finally
			{
				m_board.Answering = true;
			}
			m_controller.Start();
			Assert.True(m_controller.IsRunning);
		}

		[Fact]
		public void ABacklightLevelOver100IsRefused()
		{
			try
			{
				SerializableException exception = Assert.Throws<SerializableException>(delegate { m_controller.SetScreenBacklightLevel(101); });
				Assert.Equal(typeof(ArgumentOutOfRangeException).FullName, exception.OriginalTypeName);
			}
			finally
			{
				m_controller.SetScreenBacklightLevelConfig(100);
			}
		}

		[Fact]
		public void ACallBeforeStartIsRefused()
		{
			CipController controller = ControllerFixture.NewController(null);
			Assert.Throws<SerializableException>(delegate { controller.GetTemperature(); });
		}
	}
}
